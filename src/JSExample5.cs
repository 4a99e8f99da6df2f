/*
 * A component that holds three textures and two scene objects as fields, and whose Main method is
 * empty.
 */
using System;
using UnityEngine;

[Serializable]
public class JSExample5 : MonoBehaviour
{
	public Texture greenStarsAnimation;
	public Texture walkingManAnimation;
	public Texture whiteTile;
	public GameObject stage1;
	public GameObject stage2;

	private void Main()
	{
	}
}
