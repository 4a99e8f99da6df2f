using System;
using UnityEngine;

[Serializable]
public class testhole : MonoBehaviour
{
	//the state of the test hole, read by ballControl beside the game's
	static public int gameMenu=1;
	static public int menu;
	static public bool isInHole=false;
}
