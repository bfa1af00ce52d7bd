/*
 * Marks a scene position with an inspector wave-hand flag and no runtime logic.
 */
using UnityEngine;
using RootMotion.FinalIK;
using DG.Tweening;
using GameDataEditor;
using DarkTonic.MasterAudio;


public class AIPoint : MonoBehaviour{

	public bool waveHand = false;

	void Start(){

	}

	void Update(){
		
	}
}
