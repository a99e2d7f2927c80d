/*
 * Lets the user move and tilt the camera at runtime with on-screen sliders. Start seeds the fields
 * from the transform, with the height fixed at 40 and the pitch at 80 degrees. OnGUI writes the
 * slider values back into the fields on each GUI event, and FixedUpdate copies them onto the
 * transform every physics step. Roll is set only in Start, because no slider changes it.
 */
using UnityEngine;

public class CameraMover : MonoBehaviour
{
	public float xCamera;
	public float yCamera;
	public float zCamera;
	public float rotationCameraX;
	public float rotationCameraY;
	public float rotationCameraZ;	

	private void Start()
	{
		xCamera = transform.position.x;

		// The height starts at 40 wherever the camera was placed, which is inside the 5 to 60
		// range of its slider.
		yCamera = 40;

		zCamera = transform.position.z;

		rotationCameraX=80f;

		// The yaw is seeded within the slider's -180 to 180 range.
		rotationCameraY = Mathf.DeltaAngle(0f, transform.eulerAngles.y); 

		rotationCameraZ = transform.eulerAngles.z; 

	}
	
	private void Update()
	{
	}

	private void FixedUpdate()
	{
		transform.position = new Vector3(xCamera, yCamera, zCamera);
		// Euler order: pitch comes from the X slider, yaw from the Y slider, and roll keeps its
		// start value.
		transform.rotation = Quaternion.Euler(rotationCameraX, rotationCameraY, rotationCameraZ);
	}

	void OnGUI () 
	{
		xCamera = GUI.HorizontalSlider (new Rect ((Screen.width-300), 25f,275f, 30f), xCamera,-60,60);
		GUI.Label (new Rect (Screen.width-400,20,100,20), "Camera x");
		
		zCamera = GUI.HorizontalSlider (new Rect ((Screen.width-300), 55f,275f, 30f), zCamera,-60f,60f);
		GUI.Label (new Rect (Screen.width-400,50,100,20), "Camera y");
		
		// yCamera is the height, so it is clamped at 5 to keep the camera above the ground.
		yCamera = GUI.HorizontalSlider (new Rect ((Screen.width-300), 85f,275f, 30f), yCamera, 5f, 60f);
		GUI.Label (new Rect (Screen.width-400,80,100,20), "Camera z");

		rotationCameraX = GUI.HorizontalSlider (new Rect ((Screen.width-300), 115f,275f, 30f), rotationCameraX, 0f, 90f);
		GUI.Label (new Rect (Screen.width-400,110,100,20), "Rotation x");

		rotationCameraY = GUI.HorizontalSlider (new Rect ((Screen.width-300), 145f,275f, 30f), rotationCameraY, -180f, 180f);
		GUI.Label (new Rect (Screen.width-400,140,100,20), "Rotation z");

	}

    }
