using System;
using UnityEngine;

[Serializable]
public class ImageResize : MonoBehaviour
{
	//Script for the fullscreen Image from the scene
	private void Start()
	{
		// The scale is relative to a 960x640 design size, so a 1920x1280 screen gives a scale of
		// (2, 2).
		gameObject.GetComponent("GUITexture").transform.localScale = new Vector3(Screen.width / 960f, Screen.height / 640f, 0);
	}

	private void Update()
	{
	}

	private void Main()
	{
	}
}
