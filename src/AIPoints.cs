/*
 * Collects AIPoint children and scene references for a bench and its targets, and hands out random
 * points that avoid repeating the last pick.
 */
using UnityEngine;
using RootMotion.FinalIK;
using DG.Tweening;
using GameDataEditor;
using DarkTonic.MasterAudio;


public class AIPoints : MonoBehaviour{

	private RobotAI _robotAI;

	public RobotAI robotAI{

		get {
			if(_robotAI==null){

				_robotAI = FindObjectOfType<RobotAI> ();
			}
			return _robotAI;
		}
	}


	/// <summary>
	/// Editor context-menu action that refills points from every AIPoint under this transform.
	/// </summary>
	[ContextMenu("GetPoints")]
	public void GetPoints(){
		points=	transform.GetComponentsInChildren<AIPoint> ();
	}


	public InteractionObject benchMain;
	public InteractionObject benchHands;

	public Transform targetPosition_Sit;
	public Transform targetPosition_Stand;
	public Transform facedTarget;

	public AIPoint[] points;

	public AIPoint cameraPoint;

	private int nowIndex=0;

	/// <summary>
	/// Rolls an index and shifts it off the previous pick, e.g. with nowIndex 2 a roll of 2 becomes
	/// 1, and from 0 it becomes 1. Assumes at least two points.
	/// </summary>
	public AIPoint GetRandomPoints(){
		int index=Random.Range (0, points.Length);
		if(index==nowIndex){
			if (index == 0) {
				index++;
			} else {
				index--;
			}
		}
		nowIndex=index;

		return points [index];
	}

}
