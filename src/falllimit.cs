using System;
using UnityEngine;

[Serializable]
public class falllimit : MonoBehaviour
{
	public Vector3 xPlus;
	public Vector3 xMinus;
	public Vector3 zPlus;
	public Vector3 zMinus;
	[NonSerialized]
			//height below which a fallen ball is reset
	public static float fallLimit;

	// Update is called once per frame
	private void Update()
	{
		// The limit follows this object's height, so moving it in play mode changes the reset
		// height at once.
		fallLimit = transform.position.y;
	}

	private void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		//DRAWING IN RED
		xPlus = transform.position;
		// The 1000-unit lines only make the limit plane easy to see in the Scene view.
		xPlus.x = xPlus.x + 1000;
		xMinus = transform.position;
		xMinus.x = xMinus.x - 1000;
		zPlus = transform.position;
		zPlus.z = zPlus.z + 1000;
		zMinus = transform.position;
		zMinus.z = zMinus.z - 1000;
		//draws a cross of lines through the limit position
		Gizmos.DrawLine(xMinus, xPlus);
		Gizmos.DrawLine(zMinus, zPlus);
		Gizmos.DrawSphere(transform.position, 0.5f);
	}

	private void Main()
	{
	}
}
