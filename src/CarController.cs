/*
 * Holds a spin speed setting; its Start and Update are empty.
 */
using UnityEngine;

public class CarController : MonoBehaviour 

{
	public float setupSpinSpeed = 50;

	private void Start()
	{
		
	}

	private void Update()
	{
       
		   
	}
}
