using UnityEngine;

/// <summary>
/// Holds the caption style that the title, menu and theory screens draw their labels with.
/// </summary>
public class SetupLabel : MonoBehaviour
{
    public GUIStyle myLabel = new GUIStyle();
}
