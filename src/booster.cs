/*
 * Pushes any rigidbody staying in this trigger along the object's forward axis with boosterPower
 * acceleration.
 */
using System;
using UnityEngine;

[Serializable]
public class booster : MonoBehaviour
{
	//control the power of the booster
	public float boosterPower;

	public virtual void OnTriggerStay(Collider col)
	{
		var boostDirection = transform.forward;
		col.GetComponent<Rigidbody>().AddForce(boostDirection.normalized*boosterPower, ForceMode.Acceleration);
	}

	private void Main()
	{
	}
}
