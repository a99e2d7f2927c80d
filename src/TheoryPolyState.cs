/*
 * Keeps TheoryPoly loaded. T returns to TheoryMain and Escape to SetupScene, and T is checked
 * first, so it wins if both are released in one frame. OnGUI draws two hint labels near the right
 * edge.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TheoryPolyState : MonoBehaviour
 {
   
      
   
    // Use this for initialization.
    void Start () {
		// Loads TheoryPoly if this component starts in another scene.
		if (SceneManager.GetActiveScene().name != "TheoryPoly")
			SceneManager.LoadScene("TheoryPoly");	
	}
	
	// Update is called once per frame.
	void Update () {

          

        if ( Input.GetKeyUp(KeyCode.T)) {
			SceneManager.LoadScene("TheoryMain");
		}

        else if (Input.GetKeyUp(KeyCode.Escape))
        {
            SceneManager.LoadScene("SetupScene");
        }
    }

	private void OnGUI()
	{
        // The first label's Y is held at 0 on screens shorter than 780 pixels, while the second
        // uses height minus 460 without a clamp; at height 1080 they sit at 300 and 620.
        GUI.Label(new Rect(Screen.width - 300, Mathf.Max(0, Screen.height - 780), 200, 300)
            , "Return to Main Menu \nwith the button \n or pressing Esc", GetComponent<Camera>().GetComponentInChildren<SetupLabel>().myLabel);

        // Both labels take their style from SetupLabel under this object's Camera.
        GUI.Label(new Rect(Screen.width - 300, Screen.height -460, 200, 300)
            , "Return to Theory Menu \nwith the button \n or pressing T", GetComponent<Camera>().GetComponentInChildren<SetupLabel>().myLabel);

    }
}
