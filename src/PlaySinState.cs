/*
 * Keeps the PlaySin scene loaded and returns to SetupScene on Escape or MAIN MENU. It also offers
 * a RESTART button that loads PlaySin again, and draws the input-graph legend on every GUI event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlaySinState : MonoBehaviour
 {
   
      
   
    // Use this for initialization.
    void Start () {
		// Loads PlaySin if this component starts in another scene.
		if (SceneManager.GetActiveScene().name != "PlaySin")
			SceneManager.LoadScene("PlaySin");	
	}
	
	// Update is called once per frame.
	void Update () {

          

        if ( Input.GetKeyUp(KeyCode.Escape)) {
			SceneManager.LoadScene("SetupScene");
		}
	}

	private void OnGUI()
	{

        // RESTART sits at a fixed pixel position rather than one relative to screen size. It loads
        // this same scene, which starts PlaySin over from the beginning.
        if (GUI.Button(new Rect(40 , 315 , 250, 50), "RESTART"))
        {
            SceneManager.LoadScene("PlaySin");
        }

        if (GUI.Button(new Rect(Screen.width - 250, Screen.height - 100, 230, 75), "MAIN MENU"))
		{
			SceneManager.LoadScene("SetupScene");
		}

		// The legend layout matches the other play scenes: at height 1080 the backdrop spans y 510
		// to 610.
		GUI.Box(new Rect(Screen.width- 400, Screen.height/2 - 30, 320, 100), string.Empty);
		GUI.Label(new Rect(Screen.width - 315, Screen.height/2 +0, 200, 30), "Upper Graph U1: First Input");
		GUI.Label(new Rect(Screen.width - 315, Screen.height/2 +30,200, 30), "Lower Graph U2: Second Input");
		GUI.Box(new Rect(Screen.width - 400, Screen.height/2 + 80, 320, 100), "\n " + "\n Linear and steering velocities are combinations " + "\n of the inputs U1 and U2 according to the theory. \n Taken alone, they have no physical meaning");
	}
}
