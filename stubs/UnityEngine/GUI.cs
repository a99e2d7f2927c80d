// Stand-in for the game engine's immediate-mode GUI: nothing is drawn; each call is recorded for
// the host to print, buttons answer the host's click and sliders the host's value.
namespace UnityEngine
{
    public enum TextAnchor
    {
        MiddleCenter
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public Font font;
        public int fontSize;
        public TextAnchor alignment;

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            normal = new GUIStyleState { background = other.normal.background, textColor = other.normal.textColor };
            hover = new GUIStyleState { background = other.hover.background, textColor = other.hover.textColor };
            font = other.font;
            fontSize = other.fontSize;
            alignment = other.alignment;
        }
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin { get; } = new GUISkin();

        public static bool Button(Rect position, string text) => Button(position, text, skin.button);

        /// <summary>
        /// The rectangle and style are ignored here and only the host's click decides the result.
        /// In Unity the rectangle places the button and decides whether a mouse click hits it.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) => Host.Button(text);

        public static void Label(Rect position, string text) => Host.Draw("label", text);

        public static void Label(Rect position, string text, GUIStyle style) => Host.Draw("label", text);

        public static void Box(Rect position, string text) => Host.Draw("box", text);

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) =>
            Host.Slider(value, leftValue, rightValue);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) =>
            Host.Draw("texture", image == null ? "(none)" : image.name);
    }
}
