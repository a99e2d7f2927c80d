using UnityEngine;
using UnityEngine.UI;

public class BeginButton : MonoBehaviour
{
    public GUIStyle myButtonStyle;
    public Font myButtonFont;
    private Texture2D normalTexture;
    private Texture2D hoverTexture;

    /// <summary>
    /// Fills a solid texture; 300×300 means 90000 pixels.
    /// </summary>
    private Texture2D MyTex(int width, int height, Color col)
    {
        Color[] pix = new Color[width * height];
        for (int i = 0; i < pix.Length; i++)
            pix[i] = col;
        Texture2D result = new Texture2D(width, height);
        result.SetPixels(pix);
        result.Apply();
        return result;
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// OnGUI runs several times per frame. Each call builds a new style and replaces any style set
    /// in the inspector; its two textures are made on the first call only.
    /// </summary>
    void OnGUI()
    {
        // Copying the skin's button style leaves the shared skin unchanged.
        myButtonStyle = new GUIStyle(GUI.skin.button);

        if (normalTexture == null)
        {
            normalTexture = MyTex(300, 300, new Color(0f, 0f, 0f));
            hoverTexture = MyTex(300, 300, new Color(255f, 255f, 255f));
        }
        myButtonStyle.normal.background = normalTexture;
        myButtonStyle.hover.background = hoverTexture;
        myButtonStyle.font = myButtonFont;
        myButtonStyle.fontSize = 26;
        myButtonStyle.normal.textColor = Color.white;
        myButtonStyle.hover.textColor = Color.black;
        myButtonStyle.alignment = TextAnchor.MiddleCenter;

    }
}
