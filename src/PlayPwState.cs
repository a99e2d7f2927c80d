/*
 * Keeps the PlayPw scene loaded and returns to SetupScene on Escape or on the MAIN MENU button.
 * OnGUI draws the same legend for the two input graphs on every GUI event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayPwState : MonoBehaviour
 {
   
      
   
    // Use this for initialization.
    void Start () {
		// Loads PlayPw if this component starts in another scene.
		if (SceneManager.GetActiveScene().name != "PlayPw")
			SceneManager.LoadScene("PlayPw");	
	}
	
	// Update is called once per frame.
	void Update () {

          

        if ( Input.GetKeyUp(KeyCode.Escape)) {
			SceneManager.LoadScene("SetupScene");
		}
	}

	/// <summary>
	/// The button is anchored to the bottom-right corner, 250 pixels from the right edge and 100
	/// from the bottom, so it follows screen size.
	/// </summary>
	private void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width - 250, Screen.height - 100, 230, 75), "MAIN MENU"))
		{
			SceneManager.LoadScene("SetupScene");
		}

		// The boxes and labels are centred on half the screen height; at height 800 the backdrop
		// runs from y 370 to 470.
		GUI.Box(new Rect(Screen.width- 400, Screen.height/2 - 30, 320, 100), string.Empty);
		GUI.Label(new Rect(Screen.width - 315, Screen.height/2 +0, 200, 30), "Upper Graph U1: First Input");
		GUI.Label(new Rect(Screen.width - 315, Screen.height/2 +30,200, 30), "Lower Graph U2: Second Input");
		GUI.Box(new Rect(Screen.width - 400, Screen.height/2 + 80, 320, 100), "\n " + "\n Linear and steering velocities are combinations " + "\n of the inputs U1 and U2 according to the theory. \n Taken alone, they have no physical meaning");
	}
}
