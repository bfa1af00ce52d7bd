/*
 * Tags a scene object with a decorate camera type and a transform to face; it has no runtime
 * logic.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using SA.IOSNative.Social;
using UnityEngine.Events;
using Sands;
using eeGames.Widget;

public class CameraItem : MonoBehaviour{

	public  DecorateCameraType type= DecorateCameraType.DressingCenter;

	public Transform faceTarget;
	void Start(){
		
	}
}
