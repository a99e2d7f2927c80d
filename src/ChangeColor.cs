/*
 * Lets UI sliders set one color channel, and pointer clicks set a random opaque color. The color
 * goes on this object's renderer material or, if it has none, on its light.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeColor : MonoBehaviour, IPointerClickHandler
{
    private void OnEnable()
    {
    }

    public void SetRed(float value)
    {
        OnValueChanged(value, 0);
    }

    public void SetGreen(float value)
    {
        OnValueChanged(value, 1);
    }

    public void SetBlue(float value)
    {
        OnValueChanged(value, 2);
    }

    /// <summary>
    /// Channel indexes Color as 0 red, 1 green, 2 blue. For example, value 0.5 on channel 1 turns
    /// white into (1, 0.5, 1). With neither component present, the color is computed but never
    /// stored.
    /// </summary>
    public void OnValueChanged(float value, int channel)
    {
        Color targetColor = Color.white;
        if(GetComponent<Renderer>() != null)
        {
            targetColor = GetComponent<Renderer>().material.color;
        }else if(GetComponent<Light>() != null)
        {
            targetColor = GetComponent<Light>().color;
        }
        
        targetColor[channel] = value;
        if (GetComponent<Renderer>() != null)
        {
            GetComponent<Renderer>().material.color = targetColor;
        }
        else if (GetComponent<Light>() != null)
        {
            GetComponent<Light>().color = targetColor;
        }
    }

    /// <summary>
    /// Random.value gives each channel a value from 0 to 1, and alpha stays fully opaque.
    /// </summary>
    public void OnPointerClick(PointerEventData data)
    {
        if (GetComponent<Renderer>() != null)
        {
            GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value, 1f);
        }
        else if (GetComponent<Light>() != null)
        {
            GetComponent<Light>().color = new Color(Random.value, Random.value, Random.value, 1f);
        }
    }

}
