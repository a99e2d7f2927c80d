/*
 * Shows a slider value as a rounded percentage on this object's Text; for example, 0.456 becomes
 * 46%.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour
{
    public void UpdateLabel(float value)
    {
        Text label = GetComponent<Text>();
        if (label != null)
        {
            label.text = Mathf.RoundToInt(value * 100) + "%";
        }
    }
}
