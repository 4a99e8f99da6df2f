/*
 * A MonoBehaviour component whose Start, Update and Main methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIBehaviour : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void Main()
	{
	}
}
