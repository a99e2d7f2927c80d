/*
 * Acts as the menu hub. On start it finds the object named Car, places it at (-4, -1, 0) and wires
 * four tagged buttons to load TheoryMain, PlaySin, PlayPw and PlayPoly. Each frame it spins the
 * car unless Jump is held, and the V, Z, X and C keys load the same four scenes while Escape loads
 * BeginScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class SetupState : MonoBehaviour {

    private GameObject car;
	private CarController controller;
	private Button theory;
	private Button sin;
	private Button pw;
	private Button poly;

	// Use this for initialization
	void Start () {
		if (SceneManager.GetActiveScene().name != "SetupScene")
			SceneManager.LoadScene("SetupScene");

        // Requires an active object named Car in the scene, because the result is used straight
        // away.
        car = GameObject.Find("Car");
        
		car.transform.position = new Vector3(-4,-1, 0);
		// The controller is kept only for its transform and setupSpinSpeed in Update.
		controller = car.GetComponent<CarController>();

		// Each tagged object must exist and carry a Button, since the lookup result is
		// dereferenced at once.
		theory = GameObject.FindGameObjectWithTag("Theory").GetComponent<Button>();
		theory.onClick.AddListener(delegate {SceneManager.LoadScene("TheoryMain");});

		sin = GameObject.FindGameObjectWithTag("Sin").GetComponent<Button>();
		sin.onClick.AddListener(delegate {SceneManager.LoadScene("PlaySin");});

		pw = GameObject.FindGameObjectWithTag("Pw").GetComponent<Button>();
		pw.onClick.AddListener(delegate {SceneManager.LoadScene("PlayPw");});

        poly = GameObject.FindGameObjectWithTag("Poly").GetComponent<Button>();
        poly.onClick.AddListener(delegate { SceneManager.LoadScene("PlayPoly"); });
    }
	
	// Update is called once per frame
	void Update () {
        // The rotation is scaled by Time.deltaTime, so setupSpinSpeed is in degrees per second
        // about Y; for example, 30 at 60 frames per second turns the car 0.5 degrees per frame.
        if (!Input.GetButton("Jump")) {
            controller.transform.Rotate(0,controller.setupSpinSpeed * Time.deltaTime, 0);
        }
		// Because this is an else-if chain, only the first matching key in this order acts when
		// several are released in one frame.
		if (Input.GetKeyUp(KeyCode.V)) {
			SceneManager.LoadScene("TheoryMain");
		}
        else if (Input.GetKeyUp(KeyCode.Z))
        {
            SceneManager.LoadScene("PlaySin");
        }
        else if (Input.GetKeyUp(KeyCode.X))
        {
            SceneManager.LoadScene("PlayPw");
        }
        else if (Input.GetKeyUp(KeyCode.C))
        {
            SceneManager.LoadScene("PlayPoly");
        }
        else if (Input.GetKeyUp(KeyCode.Escape))
        {
            SceneManager.LoadScene("BeginScene");
        }


        

    }

	void OnGUI()
	{
        // The label is placed 850 pixels up from the bottom, so its position depends on screen
        // height; on screens shorter than 850 pixels it is held at the top edge.
        GUI.Label(new Rect(Screen.width/2-580, Mathf.Max(0, Screen.height- 850), 500, 100)
			, "Hold Spacebar to pause rotation", GetComponent<Camera>().GetComponentInChildren<SetupLabel>().myLabel);
	}
	
}
