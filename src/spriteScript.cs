using System;
using UnityEngine;

[Serializable]
public class spriteScript : MonoBehaviour
{
	public int uvAnimationTileX;
	//Here you can place the number of columns of your sheet.
	public int uvAnimationTileY;
	//Here you can place the number of rows of your sheet.
	public float framesPerSecond;

	public spriteScript()
	{
		uvAnimationTileX = 5;
		uvAnimationTileY = 3;
		framesPerSecond = 10;
	}

	//the speed of the animation

	private void Update()
	{
		// The frame comes from global time, so every sprite using these settings stays in step.
		var index = (int)(Time.time * framesPerSecond);
		// repeat when exhausting all cells
		index = index % (uvAnimationTileX * uvAnimationTileY);
		// Size of every cell
		var size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		// split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		// Worked example: with 5 columns, index 7 gives column 2 and row 1, so the offset is (0.4,
		// 1-0.333-0.333) = (0.4, 0.333).
		int vIndex = index / uvAnimationTileX;
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		var offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		// The material getter makes a per-object material copy, so setting it does not change
		// other renderers.
		GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);
	}

	private void Main()
	{
	}
}
