using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sinusoidal theory page, with T and Escape working as on the other theory pages.
/// </summary>
public class TheorySinState : MonoBehaviour
 {
  
    // Use this for initialization.
    void Start () {
		if (SceneManager.GetActiveScene().name != "TheorySin")
			SceneManager.LoadScene("TheorySin");	
	}
	
	// Update is called once per frame.
	void Update () {

          

        // T is checked first, so if both keys are released in the same frame the theory menu wins.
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
        // Both labels share the SetupLabel style and sit at fixed distances up from the bottom
        // edge; the first is held at the top edge on screens shorter than 780 pixels.
        GUI.Label(new Rect(Screen.width - 300, Mathf.Max(0, Screen.height - 780), 200, 300)
            , "Return to Main Menu \nwith the button \n or pressing Esc", GetComponent<Camera>().GetComponentInChildren<SetupLabel>().myLabel);

        GUI.Label(new Rect(Screen.width - 300, Screen.height -460, 200, 300)
            , "Return to Theory Menu \nwith the button \n or pressing T", GetComponent<Camera>().GetComponentInChildren<SetupLabel>().myLabel);

    }
}
