/*
 * A MonoBehaviour component whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class JSExample6 : MonoBehaviour
{
	private void Main()
	{
	}
}
