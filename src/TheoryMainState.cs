/*
 * Keeps TheoryMain loaded and maps keys to scenes: Escape to SetupScene, A, S and D to the three
 * theory scenes, and L, K and J to the three play scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TheoryMainState : MonoBehaviour
 {
    

	private Button playSin;
	private Button readSin;
	private Button playPw;
	private Button readPw;
	private Button playPoly;
	private Button readPoly;
  
    // Use this for initialization.
    void Start () {
		// Loads TheoryMain if this component starts in another scene.
		if (SceneManager.GetActiveScene().name != "TheoryMain")
			SceneManager.LoadScene("TheoryMain");	
	}
	
	// Update is called once per frame.
	void Update () {

		 // These checks are separate ifs rather than an else-if chain, so each key released in the
		 // same frame makes its own LoadScene call.
		 if (Input.GetKeyUp(KeyCode.Escape)) {
			SceneManager.LoadScene("SetupScene");
		}
		 if (Input.GetKeyUp(KeyCode.A)) {
			SceneManager.LoadScene("TheorySin");
		}
		 if (Input.GetKeyUp(KeyCode.S)) {
			SceneManager.LoadScene("TheoryPw");
		}
		 if (Input.GetKeyUp(KeyCode.D)) {
			SceneManager.LoadScene("TheoryPoly");
		}

         // L, K and J lead straight to the PlaySin, PlayPw and PlayPoly scenes, skipping the setup
         // menu.
         if (Input.GetKeyUp(KeyCode.L))
         {
             SceneManager.LoadScene("PlaySin");
         }
         if (Input.GetKeyUp(KeyCode.K))
         {
             SceneManager.LoadScene("PlayPw");
         }
         if (Input.GetKeyUp(KeyCode.J))
         {
             SceneManager.LoadScene("PlayPoly");
         }

     }

}
