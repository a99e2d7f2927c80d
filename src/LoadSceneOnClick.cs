/*
 * Loads a scene chosen by a numeric index, so UI buttons can pass an integer instead of a scene
 * name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneOnClick : MonoBehaviour
{
    /// <summary>
    /// The default 0 loads BeginScene. Indexes outside 0 to 8 match no case and load nothing. Each
    /// name must be in the build's scene list for LoadScene to find it.
    /// </summary>
    public void LoadByIndex(int sceneIndex=0)
    {
        
        switch (sceneIndex)
        {
            case 0:
                SceneManager.LoadScene("BeginScene");
                break;
            case 1:
                SceneManager.LoadScene("SetupScene");
                break;
            case 2:
                SceneManager.LoadScene("TheoryMain");
                break;
            case 3:
                SceneManager.LoadScene("TheoryPoly");
                break;
            case 4:
                SceneManager.LoadScene("TheoryPw");
                break;
            case 5:
                SceneManager.LoadScene("TheorySin");
                break;
            case 6:
                SceneManager.LoadScene("PlayPoly");
                break;
            case 7:
                SceneManager.LoadScene("PlayPw");
                break;
            case 8:
                SceneManager.LoadScene("PlaySin");
                break;

        }
    }

}
