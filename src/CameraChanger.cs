/*
 * Switches which of three cameras renders. Pressing L or clicking the on-screen button advances a
 * shared counter. Each Update then enables only the camera that matches it, and the counter wraps
 * after the third camera.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraChanger : MonoBehaviour {

    public Camera MainCamera;
    public Camera InteriorCamera;
    public Camera ThirdPersonCamera;

    private List<Camera> cameras;
    /// <summary>
    /// Active camera index: 0 main, 1 interior, 2 third-person; Update folds 3 back to 0.
    /// </summary>
    int i;

    // Use this for initialization
    void Start () {
        MainCamera.enabled = true;
        InteriorCamera.enabled = false;
        ThirdPersonCamera.enabled = false;
        cameras = new List<Camera>() { MainCamera, InteriorCamera, ThirdPersonCamera };
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.L))
            i++;
        
            if (i==0)
            {
                MainCamera.enabled = true;
                InteriorCamera.enabled = false;
                ThirdPersonCamera.enabled = false;
            }


            if (i==1)
            {
                InteriorCamera.enabled = true;
                MainCamera.enabled = false;
                ThirdPersonCamera.enabled = false;
            }
            

            if (i==2)
            {
                ThirdPersonCamera.enabled = true;
                MainCamera.enabled = false;
                InteriorCamera.enabled = false;
            }


            if (i==3)
            {
                // The reset runs after the checks above. So the third-person camera stays on this
                // frame, and the next Update turns the main camera back on.
                i = 0;
            }
            
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width - 360, 200, 300, 75), "CHANGE CAMERA OR PRESS L"))
            i++;
        // Outside the PlaySin scene, a backing box is drawn around the button area.
        if (SceneManager.GetActiveScene().name != "PlaySin")
        {
            GUI.Box(new Rect(Screen.width - 415, 5, (415 - 5), (375-5)), string.Empty);

            if (GUI.Button(new Rect(Screen.width - 360, 200, 300, 75), "CHANGE CAMERA OR PRESS L"))
                i++;
        }


    }
}
