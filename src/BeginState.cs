using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Title screen that draws a full-screen background and moves on to the menu scene on a button
/// click or any key press.
/// </summary>
public class BeginState : MonoBehaviour
{

    public Texture beginScreen;
    private string textpath;

    // Use this for initialization
    void Start () {
        // If this script runs in another scene, the title scene is loaded instead, so the title
        // screen only runs in "BeginScene".
        if (SceneManager.GetActiveScene().name != "BeginScene")
            SceneManager.LoadScene("BeginScene");

        textpath = "Materials/Textures/Backgrounds/photoshop/laferrari 3";
        // The path is relative to a Resources folder; if the asset is missing the cast yields null
        // and DrawTexture gets no texture.
        beginScreen = Resources.Load(textpath) as Texture;
    }
	
	// Update is called once per frame
	void Update () {

        
    }

    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), beginScreen, ScaleMode.StretchToFill);

        // Style lookups run on every OnGUI call and need a BeginButton component under this
        // object's camera, or the call throws.
        if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height - 300 , 400, 150), "Press Here or\n Any Key to Continue", GetComponent<Camera>().GetComponentInChildren<BeginButton>().myButtonStyle)||Input.anyKeyDown)
        {
            SceneManager.LoadScene("SetupScene");
        }

        
        // The Y offset is measured up from the bottom edge and held at the top edge on screens
        // shorter than 1000 pixels.
        GUI.Label(new Rect(Screen.width / 2 - 150, Mathf.Max(0, Screen.height - 1000), 500, 200)
        , "Point to Point Path Planning \n Chained Form Algorithm", GetComponent<Camera>().GetComponentInChildren<SetupLabel>().myLabel);
    }
}
