/*
 * Keeps the static flag TrainController.mouseOverUI in step with the pointer: set on entering this
 * UI element, cleared on exit or release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CheckMouseOverUI: MonoBehaviour,IPointerEnterHandler, IPointerExitHandler ,IPointerUpHandler{

	public void OnPointerEnter(PointerEventData eventData){
		TrainController.mouseOverUI = true;
		Debug.Log ("UiEnter");

	}
	public void OnPointerExit(PointerEventData eventData){
		TrainController.mouseOverUI = false;
	
	}
	/// <summary>
	/// Clears the flag on release even if the pointer stays over the element; in this class only a
	/// new enter sets it again.
	/// </summary>
	public void OnPointerUp(PointerEventData eventData){
		TrainController.mouseOverUI = false;
		Debug.Log ("UiUp");
	}
}
