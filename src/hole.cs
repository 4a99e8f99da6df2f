using System;
using UnityEngine;

[Serializable]
public class hole : MonoBehaviour
{
	//the hole has loaded: the loading screen goes and the game GUI shows
	private void Start()
	{
		game.levelLoaded = true;
		game.showLoadingScreen = false;
	}

	//the ball drops into the hole
	private void OnTriggerEnter(Collider col)
	{
		if (col.tag == "ball")
		{
			game.isInHole = true;
		}
	}
}
