/*
 * Turns player input into golf shots. While the stored ball velocity is zero, a first click or a
 * touch on the ball icon starts a power meter that swings between 0 and 9, and a second one calls
 * HitBall, which applies an impulse along the ball camera's flattened forward direction. Each
 * Update ends by copying the Rigidbody velocity into the static speed fields, and those fields
 * gate the next shot. Touching terrain, or dropping below the fall limit, returns the ball to the
 * position saved at the last hit.
 */
using System;
using UnityEngine;

[Serializable]
public class ballControl : MonoBehaviour
{
	/// <summary>
	/// Static power-meter value, from 0 to about 9. OnGUI reads it to pick a bar frame, and HitBall
	/// uses it as the impulse size.
	/// </summary>
	[NonSerialized]
	public static float hitPower;
	[NonSerialized]
	public static bool ballMove;
	/// <summary>
	/// CheckSpeed refreshes these three values every frame; only when all three are exactly 0 is
	/// input read.
	/// </summary>
	[NonSerialized]
	public static float speedX;
	[NonSerialized]
	public static float speedY;
	[NonSerialized]
	public static float speedZ;
	public Vector3 camDirection;
	public GameObject camObject;
	/// <summary>
	/// Presses since the last shot: 1 runs the power meter, 2 triggers HitBall, which sets it back
	/// to 0.
	/// </summary>
	public int clicks;
	//this is for enabling the powerbar working properly
	public bool powerDown;
	/// <summary>
	/// Ball position at the last hit, raised by 0.2, used as the reset point after terrain contact
	/// or a fall.
	/// </summary>
	public Vector3 hitPosition;
	//this is the powerbar, you can also use an animateTexture function
	public Texture2D[] pBar;
	public GUISkin gSkin;
	public AudioClip ahhhhSound;
	public AudioClip ballHitSound;
	private bool outOfCourse;
	/// <summary>
	/// Seconds counted toward terrainDelay while outOfCourse is set.
	/// </summary>
	private float counter;
	//for terrain delay, used with balls with rollers etc. eg. the balls in mini golf games
	public bool useDelay;
	public float terrainDelay;
	public GameObject prefabIconBall;

	private void Start()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Instantiate(prefabIconBall, Vector3.zero, Quaternion.identity);
		}
	}

	private void Update()
	{
		// Hit
		// Input is only read while the ball is fully at rest and is not waiting on a terrain
		// reset.
		if (speedX == 0 && speedY == 0 && speedZ == 0 && !outOfCourse)
		{
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if (Input.touchCount == 1)
				{
					var touch = Input.GetTouch(0);
					//if ball icon is pressed
					if (((GUITexture)GameObject.Find("ballIcon(Clone)").GetComponent(typeof (GUITexture))).HitTest(touch.position) && touch.phase == TouchPhase.Began && !game.isInHole && game.menu == game.gameMenu)
					{
						clicks++;
						if (clicks == 2)
						{
							HitBall();
						}
						if (game.tutorialPhase == 3)
						{
							game.tutorialPhase = 4;
						}
						if (!game.interstitialLoaded)
						{
							game.interstitialLoaded = true;
							AdmobAd.Instance().LoadInterstitialAd(true);
						}
					}
				}
				// Powerbar
				if (clicks == 1)
				{
					// At 4.5 per second the meter climbs from 0 to 9 in about two seconds. Then
					// powerDown makes it fall, and when it reaches 0 powerDown clears and it
					// climbs again.
					if (hitPower < 9 && !powerDown)
					{
						hitPower += 4.5f*Time.deltaTime;
					}
					else
					{
						powerDown = true;
						if (hitPower > 0 && powerDown)
						{
							hitPower -= 4.5f*Time.deltaTime;
						}
						else
						{
							powerDown = false;
						}
					}
				}
			}
			else
			{
				// Hit, also non touch devices must got to this script (Unity editor)
				if (!game.isInHole && game.menu == game.gameMenu)
				{
					if (Input.GetMouseButtonUp(0))
					{
						clicks++;
						if (clicks == 2)
						{
							HitBall();
						}
					}
					if (Input.GetMouseButtonUp(1))
					{
						clicks = 0;
						hitPower = 0;
					}
					// Powerbar
					if (clicks == 1)
					{
						if (hitPower < 9 && !powerDown)
						{
							hitPower += 4.5f*Time.deltaTime;
						}
						else
						{
							powerDown = true;
							if (hitPower > 0 && powerDown)
							{
								hitPower -= 4.5f*Time.deltaTime;
							}
							else
							{
								powerDown = false;
							}
						}
					}
				}
				// Repeats the block above, checked against testhole's state instead of game's.
				if (!testhole.isInHole && testhole.menu == testhole.gameMenu)
				{
					if (Input.GetMouseButtonUp(0))
					{
						clicks++;
						if (clicks == 2)
						{
							HitBall();
						}
					}
					if (Input.GetMouseButtonUp(1))
					{
						clicks = 0;
						hitPower = 0;
					}
					// Powerbar
					if (clicks == 1)
					{
						if (hitPower < 9 && !powerDown)
						{
							hitPower += 4.5f*Time.deltaTime;
						}
						else
						{
							powerDown = true;
							if (hitPower > 0 && powerDown)
							{
								hitPower -= 4.5f*Time.deltaTime;
							}
							else
							{
								powerDown = false;
							}
						}
					}
				}
			}
		}
		// With useDelay, terrain contact only sets outOfCourse. The reset happens here once
		// counter passes terrainDelay seconds, and shots stay blocked until then.
		if (useDelay && outOfCourse)
		{
			if (counter < terrainDelay)
			{
				counter += 1*Time.deltaTime;
			}
			else
			{
				outOfCourse = false;
				counter = 0;
				transform.position = hitPosition;
				//Do sound
				if (!game.musicIsMuted)
				{
					audio.PlayOneShot(ahhhhSound);
				}
				GetComponent<Rigidbody>().velocity = Vector3.zero;
			}
		}
		// fallLimit is the y position of the falllimit object, which that object updates every
		// frame.
		if (transform.position.y < falllimit.fallLimit)
		{
			transform.position = hitPosition;
			//Do sound
			if (!game.musicIsMuted)
			{
				audio.PlayOneShot(ahhhhSound);
			}
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			counter = 0;
			outOfCourse = false;
		}
		// Runs last, so the speed fields hold this frame's velocity when the next Update checks
		// them.
		CheckSpeed();
	}

	private void OnGUI()
	{
		GUI.skin = gSkin;
		// Draws on a 1024 by 768 layout that is scaled to any screen size.
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width/1024f, Screen.height/768f, 1));
		// Drawpowerbar
		if (clicks == 1)
		{
			// Doubling and rounding maps power 0 to 9 onto frames 0 to 18; for example, 4.3 gives
			// frame 9, so pBar needs at least 19 textures.
			GUI.DrawTexture(new Rect(449, 368, 126, 66), pBar[(int)Mathf.Round(hitPower*2)]);
		}
	}

	//Not the cleanest way :(
	public virtual void CheckSpeed()
	{
		speedX = GetComponent<Rigidbody>().velocity.x;
		speedY = GetComponent<Rigidbody>().velocity.y;
		speedZ = GetComponent<Rigidbody>().velocity.z;
	}

	public virtual void HitBall()
	{
		camObject = GameObject.FindWithTag("ballCam");
		camDirection = camObject.transform.forward;
		// Zeroing y keeps the shot horizontal, and normalizing it later makes the impulse size
		// equal hitPower.
		camDirection.y = 0;
		hitPosition = transform.position;
		hitPosition.y = hitPosition.y + 0.2f;
		game.noOfHits += 1;
		if (!game.musicIsMuted)
		{
			audio.PlayOneShot(ballHitSound);
		}
		GetComponent<Rigidbody>().AddForce(camDirection.normalized*hitPower, ForceMode.Impulse);
		clicks = 0;
		hitPower = 0;
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Terrain" || col.gameObject.tag == "terrain")
		{
			// Without a delay the reset is immediate; otherwise Update performs it later.
			if (!useDelay)
			{
				transform.position = hitPosition;
				//Do sound
				if (!game.musicIsMuted)
				{
					audio.PlayOneShot(ahhhhSound);
				}
				GetComponent<Rigidbody>().velocity = Vector3.zero;
			}
			else
			{
				outOfCourse = true;
			}
		}
	}

	private void Main()
	{
	}
}
