/*
 * Exposes Quit so a UI event can close the built player.
 */
using UnityEngine;

public class ApplicationManager : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
    }
    
}
