/*
 * Closes the player on Quit; in the Editor, Application.Quit does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitOnClick : MonoBehaviour
{
    public void Quit()
    {
        
         Application.Quit();
        
    }
}
