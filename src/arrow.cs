using System;
using UnityEngine;

[Serializable]
public class arrow : MonoBehaviour
{
	public Material matArrow;
	//this is for activating the arrow that shows direction
	public Material matInvisible;

	private void Update()
	{
		// Make the arrow visible when the player doesn't move
		if (ballControl.speedX == 0 && ballControl.speedY == 0 && ballControl.speedZ == 0 && !game.isInHole)
		{
			// The arrow only shows while all three velocity components are exactly zero, and those
			// values are copied by ballControl each frame.
			GetComponent<Renderer>().material = matArrow;
		}
		else
		{
			GetComponent<Renderer>().material = matInvisible;
		}
	}

	private void Main()
	{
	}
}
