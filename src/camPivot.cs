using System;
using UnityEngine;

[Serializable]
public class camPivot : MonoBehaviour
{
	[NonSerialized]
			//controls if the GUI texts should be shown in the ball cam view
	public static bool diplayGui;

	public float sensitivity;
	public float deltaMouseX;
	public GameObject ballObject;
	public GameObject bShadow;
	public GUISkin minigolfSkin;
	public bool canTurnCamera;
	public bool tapping;
	public float tapTime;
	public float tapDelay;

	public camPivot()
	{
		tapDelay = 0.3f;
	}

	// Use this for initialization
	private void Start()
	{
		canTurnCamera = true;
		ballObject = GameObject.FindWithTag("ball");
		// The ball has to carry the tag "ball" before this Start runs, or the call fails with
		// null.
		transform.rotation = ballObject.transform.rotation;
		//sets the shadow projection to ignore a level of Layers seen by the camera
		bShadow.GetComponent<Projector>().ignoreLayers = 1280;
		//continuation of the bird camera - Part 1
		game.isInBirdMode = true;
	}

	public virtual void OnDrawGizmos()
	{
		//draws the camera on Editor
		Gizmos.DrawIcon(transform.position, "camcontrol.png");
	}

	// Update is called once per frame
	private void Update()
	{
		if (!game.isInHole)
		{
			if (game.isInBirdMode)
			{
				if (canTurnCamera)
				{
					Screen.lockCursor = false;
					Screen.showCursor = true;
				}
				diplayGui = true;
				// Bird mode turns slowly at 15 degrees per second and disables ball input until it
				// ends.
				var rotateValFloat = 15*Time.deltaTime;
				transform.Rotate(0, rotateValFloat, 0);
				((ballControl)GameObject.FindWithTag("ball").GetComponent(typeof (ballControl))).enabled = false;
			}
			else
			{
				if (!game.isInHole && canTurnCamera)
				{
					Screen.lockCursor = true;
					Screen.showCursor = false;
				}
				((ballControl)GameObject.FindWithTag("ball").GetComponent(typeof (ballControl))).enabled = true;
				//SET BALLCAM MODE VIEW OTHERWISE (FALSE)
				//continuation of the bird camera - Part 2 - sets the cam position to the ball position
				ballObject = GameObject.FindWithTag("ball");
				// The pivot follows the ball's position each frame but keeps its own rotation.
				transform.position = new Vector3(ballObject.transform.position.x, ballObject.transform.position.y, ballObject.transform.position.z);
				if (Input.GetKeyDown(KeyCode.Space))
				{
					var target = GameObject.Find("trigger");
					//direction from the ball to the trigger
					var targetDir = target.transform.position - ballObject.transform.position;
					// A step of 10 radians is larger than any angle, so this turns all the way to
					// face the trigger.
					var dirTarget = Vector3.RotateTowards(ballObject.transform.forward, targetDir, 10, 0);
					ballObject.transform.rotation = Quaternion.LookRotation(dirTarget);
					var newRotation = ballObject.transform.rotation;
					// Only the yaw is kept, so the aim stays level.
					var aimAngles = new Vector3(0, ballObject.transform.rotation.eulerAngles.y, 0);
					newRotation.eulerAngles = aimAngles;
					ballObject.transform.rotation = newRotation;
					transform.rotation = ballObject.transform.rotation;
				}
				if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
				{
					if (Input.touchCount == 1)
					{
						sensitivity = 10.2f;
						var touch = Input.GetTouch(0);
						if (touch.phase == TouchPhase.Ended)
						{
							//mouseButtonUp
							if (touch.position.y > Screen.height/3)
							{
								// A second tap within tapDelay (0.3s) aims at the trigger, and a
								// single tap only arms the timer.
								if (tapping)
								{
									tapping = false;
									var target = GameObject.Find("trigger");
									//direction from the ball to the trigger
									var targetDir = target.transform.position - ballObject.transform.position;
									var dirTarget = Vector3.RotateTowards(ballObject.transform.forward, targetDir, 10, 0);
									ballObject.transform.rotation = Quaternion.LookRotation(dirTarget);
									var newRotation = ballObject.transform.rotation;
									var aimAngles = new Vector3(0, ballObject.transform.rotation.eulerAngles.y, 0);
									newRotation.eulerAngles = aimAngles;
									ballObject.transform.rotation = newRotation;
									transform.rotation = ballObject.transform.rotation;
									if (game.tutorialPhase == 2)
									{
										game.tutorialPhase = 3;
									}
								}
								else
								{
									tapping = true;
									tapTime = tapDelay;
								}
							}
						}
						if (touch.phase == TouchPhase.Moved && canTurnCamera)
						{
							//mouseButton
							if (touch.position.y > Screen.height/3)
							{
								// Worked example: a drag of 20px at 60fps with sensitivity 10.2
								// rotates about 3.4 degrees.
								var rotateVal = sensitivity*touch.deltaPosition.x*Time.deltaTime;
								transform.Rotate(0, rotateVal, 0);
							}
						}
					}
					if (tapping)
					{
						tapTime -= Time.deltaTime;
						if (tapTime <= 0)
						{
							tapping = false;
						}
					}
				}
				else
				{
					if (canTurnCamera)
					{
						sensitivity = 10;
						deltaMouseX = Input.GetAxis("Mouse X")*sensitivity;
						transform.Rotate(0, deltaMouseX, 0);
					}
				}
			}
		}
		// Check ball position for setting shadow or grass
		var groundHit = new RaycastHit();
		// The shadow projector's layer mask is switched depending on whether terrain is right
		// below the pivot.
		if (Physics.Raycast(transform.position, new Vector3(0, -1, 0), out groundHit))
		{
			if (groundHit.collider.tag == "terrain" || groundHit.collider.name == "Terrain")
			{
				bShadow.GetComponent<Projector>().ignoreLayers = 256;
			}
			else
			{
				bShadow.GetComponent<Projector>().ignoreLayers = 1280;
			}
		}
	}

	private void OnGUI()
	{
		var ratio = new Vector2(Screen.width/1024f, Screen.height/768f);
		// Scaling the gui for change resolution
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
		// Deactivate birdscam if tab on terrain
		if (game.isInBirdMode && diplayGui)
		{
			GUI.skin = minigolfSkin;
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			{
				if (Input.touchCount == 1)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
						var target = GameObject.Find("trigger");
						//direction from the ball to the trigger
						var targetDir = target.transform.position - ballObject.transform.position;
						// Here the step is scaled by deltaTime, so unlike Update this turn is only
						// partial.
						var dirTarget = Vector3.RotateTowards(ballObject.transform.forward, targetDir, 10*Time.deltaTime, 0);
						var angles = ballObject.transform.rotation.eulerAngles;
						ballObject.transform.rotation = Quaternion.LookRotation(dirTarget);
						var newRotation = ballObject.transform.rotation;
						// On touch the pitch and roll are kept, while the mouse path below keeps
						// only the yaw.
						var aimAngles = new Vector3(angles.x, ballObject.transform.rotation.eulerAngles.y, angles.z);
						newRotation.eulerAngles = aimAngles;
						ballObject.transform.rotation = newRotation;
						transform.rotation = ballObject.transform.rotation;
						game.isInBirdMode = false;
						game.tutorialPhase = 2;
						diplayGui = false;
						((ballControl)GameObject.FindWithTag("ball").GetComponent(typeof (ballControl))).enabled = true;
						//FOR THE ball control - if it finds the ball control script in the attachments of a gameObject with the tag 
						//"ball") it converts it to the right type and then activates it
					}
				}
			}
			else
			{
				if (Input.GetMouseButtonUp(0))
				{
					var target = GameObject.Find("trigger");
					var targetDir = target.transform.position - ballObject.transform.position;
					var dirTarget = Vector3.RotateTowards(ballObject.transform.forward, targetDir, 10*Time.deltaTime, 0);
					ballObject.transform.rotation = Quaternion.LookRotation(dirTarget);
					var aimAngles = new Vector3(0, ballObject.transform.rotation.eulerAngles.y, 0);
					var newRotation = ballObject.transform.rotation;
					newRotation.eulerAngles = aimAngles;
					ballObject.transform.rotation = newRotation;
					transform.rotation = ballObject.transform.rotation;
					game.isInBirdMode = false;
					diplayGui = false;
					((ballControl)GameObject.FindWithTag("ball").GetComponent(typeof (ballControl))).enabled = true;
				}
				GUI.Label(new Rect(275, 500, 473, 63), Language.Get("CLICK_ANYWHERE"), "clickOnTheScreen");
			}
		}
	}

	private void Main()
	{
	}
}
