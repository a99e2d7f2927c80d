/*
 * Simulates a vehicle steered toward a chosen final point and heading using constant inputs over
 * two 10 s segments. It draws an ideal path next to a scaled one. OnGUI sets the target xf, zf and
 * deltaf and the scale factors. START records the start time and clears Switch. After that,
 * FixedUpdate evaluates closed-form position and heading at the elapsed time. It moves this object
 * to the scaled pose and IdealVehicle to the unscaled one, and leaves marker spots behind. Cone
 * markers made in Start follow the target sliders.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PiecewiseConstant : MonoBehaviour

{
	private float Pi=Mathf.PI;
	
	public float xf;
	public float zf;
	
	public float deltaf;

	private float coordX;
	private float coordZ;

	private Vector3 playerpos;
	private float direction;

	public GameObject greenSpot;
	public GameObject redSpot;

	public GameObject cone;
	public GameObject conetarget;
	public GameObject IdealVehicle;

	private GameObject freccia;
	private GameObject frecciaterra;

	public float T=20f;

	public float u1;
	public float u21;
	public float u22;
	public float u2;

	public float driftX=1.1f;
	public float driftZ=1.1f;
	public float driftDirection=1.1f;

	private float ERRcoordX;
	private float ERRcoordZ;
	private float ERRdirection;

	private string xfString;
	private string zfString;
	private string deltafString; 
	private string driftXString; 
	private string driftZString; 
	private string driftDirectionString; 
	private string timeString;
	
	private bool Switch=true;

	private float  StartTime;
	public float simTime;
	
	
	private void Start()
	{
		coordX = transform.position.x;
		coordZ = transform.position.z;
		
		direction=transform.rotation.y;


		
		// The raised cone sits 1.2 above the target, tipped 270 degrees about X, and the second
		// marker lies on the ground below it.
		freccia=Instantiate(cone, new Vector3(xf,1.2f,zf), Quaternion.Euler(270f,0f,0f));
		frecciaterra=Instantiate(conetarget, new Vector3(xf,0f,zf), Quaternion.Euler(0f,0f,0f));

	}
	
	private void Update()
	{
	}
	
	
	private void FixedUpdate()
	{
		// The markers are reset to the target each step, so slider changes move them even before
		// START.
		freccia.transform.position=new Vector3(xf,1.2f,zf);
		frecciaterra.transform.position=new Vector3(xf,0f,zf);
		
		// Runs only after START and only while deltaf is nonzero.
		if (Switch==false && deltaf!=0)
		{
			
			simTime = (Time.timeSinceLevelLoad - StartTime);
			
			// This offset is applied after the reset above, so the raised cone bobs along its own
			// axis by up to 1/15 while the run is active.
			freccia.transform.Translate(new Vector3(0f,0f,Mathf.Cos(simTime*8)/15));
			
			// u1 scales with the final heading, for example deltaf 2 gives u1 of -0.1.
			u1=-0.05f*deltaf;
			// Divides by deltaf, so the run waits while deltaf is 0 instead of moving the vehicles
			// to NaN.
			u21=-(deltaf*zf*Mathf.Sin(deltaf)+deltaf*xf*Mathf.Cos(deltaf)-4*xf*Mathf.Sin(deltaf)+4*zf*Mathf.Cos(deltaf))*(1/(20*deltaf));		
			u22=(3*deltaf*zf*Mathf.Sin(deltaf)+3*deltaf*xf*Mathf.Cos(deltaf)-4*xf*Mathf.Sin(deltaf)+4*zf*Mathf.Cos(deltaf))*(1/(20*deltaf));
			
			
			// The steering input switches at 10 s, where the simulation branch below starts its
			// second segment.
			if (simTime<=10)
			{
				u2=u21;
			}
			
			if (simTime>10)
			{
				u2=u22;
			}
			
			// Outside 0 to 20 s nothing is updated, so both vehicles and the trail stop at their
			// 20 s pose.
			if ((simTime)<=20 & simTime>0)
			{
				if ((simTime)<=10)
				{
					
					// Heading angle is 0.05·t·deltaf, and the position rotates the terms t·u21 and
					// 0.5·t²·u21·u1 by that angle.
					coordX=-(Mathf.Sin(0.05f*(simTime*deltaf))*(0.5f*(simTime*simTime*u21)*u1)-Mathf.Cos(0.05f*(simTime*deltaf))*(simTime)*u21);
					
					coordZ=u1*(0.5f*(simTime*simTime*u21))*Mathf.Cos(0.05f*(simTime*deltaf))+(simTime)*u21*Mathf.Sin(0.05f*(simTime*deltaf));
					
					// Radians are turned to degrees and negated for the Y rotation; at t = 20 the
					// angle equals deltaf, so deltaf 1 gives about -57.3 degrees.
					direction=-180f/(Pi)*(0.05f*(simTime*deltaf));
					
					
					// Each drift factor multiplies one component; the default 1.1 exaggerates by
					// 10%, and 1 makes both vehicles coincide.
					ERRcoordX=driftX*coordX;
					ERRcoordZ=driftZ*coordZ;
					ERRdirection=driftDirection*direction;
					transform.position=new Vector3(ERRcoordX,0.0f,ERRcoordZ);
					transform.rotation=Quaternion.Euler(0,ERRdirection,0);
					
					// A red and a green spot are created on every physics step of the run, leaving
					// a trail of both paths.
					Instantiate(redSpot, new Vector3(ERRcoordX,0.001f,ERRcoordZ), Quaternion.Euler(0,ERRdirection,0));					
					IdealVehicle.transform.position=new Vector3(coordX,0.0f,coordZ);
					IdealVehicle.transform.rotation=Quaternion.Euler(0,direction,0);
					
					Instantiate(greenSpot, new Vector3(coordX,0.001f,coordZ), Quaternion.Euler(0,direction,0));
					xfString=xf.ToString();
					zfString = zf.ToString(); 
					deltafString = deltaf.ToString(); 
					driftXString = driftX.ToString(); 
					driftZString= driftZ.ToString();  
					driftDirectionString=driftDirection.ToString() ;
					
				}
				
				if ((simTime)>10)
				{
					// The extra u21 and u22 terms make this segment continue from the first at t =
					// 10: the quadratic term gives 50·u21 and the linear term gives 10·u21, the
					// same values as segment 1.
					coordX=-(Mathf.Sin(0.05f*(simTime*deltaf))*(0.5f*(simTime*simTime)*u22+10f*(simTime)*u21-10f*(simTime)*u22-50f*u21+50f*u22)*u1-Mathf.Cos(0.05f*(simTime*deltaf))*((simTime)*u22+10*u21-10*u22));
					
					coordZ=u1*(0.5f*(simTime*simTime)*u22+10f*(simTime)*u21-10f*(simTime)*u22-50f*u21+50f*u22)*Mathf.Cos(0.05f*(simTime*deltaf))+((simTime)*u22+10*u21-10*u22)*Mathf.Sin(0.05f*(simTime*deltaf));
					
					direction=-180f/(Pi)*(0.05f*(simTime*deltaf));
					
					ERRcoordX=driftX*coordX;
					ERRcoordZ=driftZ*coordZ;
					ERRdirection=driftDirection*direction;
					transform.position=new Vector3(ERRcoordX,0.0f,ERRcoordZ);
					transform.rotation=Quaternion.Euler(0,ERRdirection,0);
					
					Instantiate(redSpot, new Vector3(ERRcoordX,0.001f,ERRcoordZ), Quaternion.Euler(0,ERRdirection,0));					
					IdealVehicle.transform.position=new Vector3(coordX,0.0f,coordZ);
					IdealVehicle.transform.rotation=Quaternion.Euler(0,direction,0);
					
					Instantiate(greenSpot, new Vector3(coordX,0.001f,coordZ), Quaternion.Euler(0,direction,0));
				}
			}
		}
	}
	
	
	void OnGUI()
	{
		GUI.Box(new Rect(5f,5f,320f,390f), string.Empty);
		if (GUI.Button (new Rect (40, 245, 250, 50), "START")) 
		{
			// Uses the same clock as FixedUpdate; pressing START again restarts the run from time
			// zero.
			StartTime = Time.timeSinceLevelLoad;
			Switch=false;
		}
		
		
		if (GUI.Button (new Rect (40, 315, 250, 50), "RESTART")) 
		{
			// Reloading the scene returns every field to its scene values and removes the spots.
			SceneManager.LoadScene("PlayPw");
		}


		if (GUI.Button (new Rect (Screen.width-250,Screen.height-100, 230, 75), "MAIN MENU")) 
		{
			SceneManager.LoadScene("SetupScene");
		}

		
		xf = GUI.HorizontalSlider (new Rect (125f, 25f, 150f, 30f), xf, -20, 20);
		GUI.Label (new Rect (10, 20, 110, 25), "Final x Coordinate");
		GUI.Label (new Rect (285, 20, 100, 20), xf.ToString("f2"));
		
		zf = GUI.HorizontalSlider (new Rect (125f, 55f, 150f, 30f), zf, -20, 20);
		GUI.Label (new Rect (10, 50, 110, 20), "Final y Coordinate");
		GUI.Label (new Rect (285, 50, 100, 20), zf.ToString("f2"));
		
		// deltaf goes into Sin and Cos as radians, so the range is -20 to 20 radians.
		deltaf = GUI.HorizontalSlider (new Rect (125f, 85f, 150f, 30f), deltaf, -20, 20);
		GUI.Label (new Rect (10, 80, 110, 20), "Final Direction");
		GUI.Label (new Rect (285, 80, 100, 20), deltaf.ToString("f2"));
		
		driftX = GUI.HorizontalSlider (new Rect (125f, 115f, 150f, 30f), driftX, -5, 5);
		GUI.Label (new Rect (10, 110, 110, 20), "Scale x Coordinate");
		GUI.Label (new Rect (285, 110, 100, 20), driftX.ToString("f2"));
		
		driftZ = GUI.HorizontalSlider (new Rect (125f, 145f, 150f, 30f), driftZ, -5, 5);
		GUI.Label (new Rect (10, 140, 110, 20), "Scale y Coordinate");
		GUI.Label (new Rect (285, 140, 100, 20), driftZ.ToString("f2"));
		
		driftDirection = GUI.HorizontalSlider (new Rect (125f, 175f, 150f, 30f), driftDirection, -5, 5);
		GUI.Label (new Rect (10, 170, 110, 20), "Scale Direction");
		GUI.Label (new Rect (285, 170, 100, 20), driftDirection.ToString("f2"));
		
		
		
		
		GUI.Label (new Rect (Screen.width-375,300,100,20), "Linear Velocity  ");
		GUI.Label (new Rect (Screen.width-200,300,100,20), u1.ToString("f2"));
		
		GUI.Label (new Rect (Screen.width-375,325,300,20), "Steering Velocity Segment 1 ");
		GUI.Label (new Rect (Screen.width-200,325,100,20), u21.ToString("f2"));
		
		GUI.Label (new Rect (Screen.width-375,350,300,20), "Steering Velocity Segment 2 ");
		GUI.Label (new Rect (Screen.width-200,350,100,20), u22.ToString("f2"));
		
	}
}
