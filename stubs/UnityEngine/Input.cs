// Stand-in for the game engine: keys, mouse, clock and screen, read from the host (Host.cs)
// instead of a device. A frame lasts a fixed 1/50 s and the screen is 1920 by 1080 pixels.
namespace UnityEngine
{
    public enum KeyCode
    {
        A, C, D, J, K, L, S, T, V, X, Z, Space, Escape, UpArrow, DownArrow
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => Host.up.Contains(key);

        public static bool anyKeyDown => Host.down.Count > 0;

        public static bool GetButton(string buttonName) => buttonName == "Jump" && Host.held.Contains(KeyCode.Space);

        public static float GetAxisRaw(string axisName)
        {
            if (axisName != "Vertical")
                return 0f;
            return (Host.held.Contains(KeyCode.UpArrow) ? 1f : 0f) - (Host.held.Contains(KeyCode.DownArrow) ? 1f : 0f);
        }

        public static Vector3 mousePosition => Host.MousePosition;
    }

    public static class Time
    {
        public static float timeSinceLevelLoad => Host.frames * Host.FrameTime;

        public static float deltaTime => Host.FrameTime;
    }

    public static class Screen
    {
        public static int width => 1920;

        public static int height => 1080;
    }
}
