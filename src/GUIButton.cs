using System;
using UnityEngine;

[Serializable]
public class GUIButton : MonoBehaviour
{
	public bool buttonSelected;
	public string GUIMessage;

	/// <summary>
	/// Clicks are polled once a frame, so each press is seen once.
	/// </summary>
	private void Update()
	{
		if (buttonSelected && Input.GetButtonDown("Fire1"))
		{
			// SendMessage only reaches components on this same GameObject, and it does nothing if
			// none of them has GUILogic.
			SendMessage("GUILogic", GUIMessage, SendMessageOptions.DontRequireReceiver);
			Debug.Log("sendMessage");
		}
	}

	//	OnMouseEnter - controls what happens when the mouse is over the object
	private void OnMouseEnter()
	{
		buttonSelected = true;
		Debug.Log("Button selected");
	}

	//	OnMouseExit - controls what happens when the mouse leaves the object
	private void OnMouseExit()
	{
		buttonSelected = false;
		Debug.Log("Button de-selected");
	}

	private void Main()
	{
	}
}
