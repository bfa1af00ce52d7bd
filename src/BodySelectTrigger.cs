/*
 * Turns a touch on a body region into a click on the closet panel's sheet button whose type
 * matches this trigger's decorate type.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using SA.IOSNative.Social;
using UnityEngine.Events;
using Sands;
using eeGames.Widget;


public class BodySelectTrigger : MonoBehaviour {

	ClosetPanel closetPanel;

	public DecorateType decorateType= DecorateType.Back;


	public void Start(){
	
	}

	public void OnTouch(){
		OnTouchBody (decorateType);
	}

	public void OnTouchBody (DecorateType _type=DecorateType.Back){

		// The panel is found once and cached; each matching sheet button is clicked, not just the
		// first one.
		if(closetPanel==null){
			closetPanel=FindObjectOfType<ClosetPanel>();
		}

		for (int i = 0; i < closetPanel.sheetButtons.Count; i++) {
			if(closetPanel.sheetButtons[i].type==_type){
				closetPanel.sheetButtons [i].threeStateButton._button.onClick.Invoke ();
			}
		}
	}
		
	

}
