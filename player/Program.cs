// The start: does the engine's part for the scripts in src/ on the stand-in engine. It loads the
// title screen, then reads one typed command a line and prints what the screen shows after it.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Console.Write(Open("BeginScene"));
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                Console.Write(Do(line));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    /// <summary>Registers the scenes, loads one and runs its first frame.</summary>
    public static string Open(string scene)
    {
        Scenes.Register();
        Host.Start(scene);
        Settle();
        return Screen();
    }

    /// <summary>Runs one typed command and returns what it prints.</summary>
    public static string Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        switch (words[0])
        {
            case "key":
                KeyCode key = Enum.Parse<KeyCode>(words[1]);
                Host.Press(key);
                for (int n = Frames(words, 2); n > 0; n--)
                    Host.Frame();
                Host.Release(key);
                break;
            case "click":
                Host.Click(line.Substring(line.IndexOf("click") + 5).Trim());
                Host.Frame();
                break;
            case "slide":
                Host.Slide(int.Parse(words[1]), Number(words[2]));
                Host.Frame();
                break;
            case "press":
                foreach (IPointerClickHandler handler in Find(words[1]).Components.OfType<IPointerClickHandler>().ToList())
                    handler.OnPointerClick(new PointerEventData());
                break;
            case "send":
                Send(Find(words[1]), words[2], words.Length > 3 ? Number(words[3]) : (float?)null);
                break;
            case "mouse":
                Host.MousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
                break;
            case "wait":
                for (int n = Frames(words, 1); n > 1; n--)
                    Host.Frame();
                break;
            case "show":
                return Show(Find(words[1])) + Screen();
            default:
                return $"unknown command: {words[0]}\n";
        }
        if (!Host.QuitRequested)
            Settle();
        return Screen();
    }

    /// <summary>
    /// Runs a frame, and one more when it ended by loading a scene, so the new scene draws. A click
    /// or a slider is read in OnGUI, so its command runs one frame first and this one shows its effect.
    /// </summary>
    static void Settle()
    {
        if (Host.Frame())
            Host.Frame();
    }

    static int Frames(string[] words, int index) =>
        words.Length > index ? Math.Max(1, (int)Math.Round(Number(words[index]) / Host.FrameTime)) : 1;

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Find(string name) =>
        Host.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException($"no object named {name}");

    /// <summary>What a UI event wired in the inspector does: calls the method on each component that has it.</summary>
    static void Send(GameObject target, string method, float? number)
    {
        foreach (Component component in target.Components.ToList())
        {
            var info = component.GetType().GetMethod(method);
            if (info != null)
                info.Invoke(component, info.GetParameters()
                    .Select(p => number.HasValue ? Convert.ChangeType(number.Value, p.ParameterType) : p.DefaultValue).ToArray());
        }
    }

    static string Show(GameObject o)
    {
        Vector3 e = o.transform.eulerAngles;
        Vector3 rotation = new Vector3(Mathf.DeltaAngle(0f, e.x), Mathf.DeltaAngle(0f, e.y), Mathf.DeltaAngle(0f, e.z));
        StringBuilder text = new StringBuilder($"{o.name}: position {o.transform.position}, rotation {rotation}, active {o.activeSelf}");
        if (o.GetComponent<Camera>() is Camera camera)
            text.Append($", camera enabled {camera.enabled}");
        if (o.GetComponent<Renderer>() is Renderer renderer)
            text.Append($", colour {renderer.material.color}");
        if (o.GetComponent<Light>() is Light light)
            text.Append($", colour {light.color}");
        if (o.GetComponent<Text>() is Text label)
            text.Append($", text \"{label.text}\"");
        if (o.GetComponent<EventSystem>() is EventSystem events)
            text.Append($", selected {events.currentSelectedGameObject?.name ?? "nothing"}");
        return text.Append('\n').ToString();
    }

    static string Screen()
    {
        StringBuilder text = new StringBuilder(FormattableString.Invariant($"[{Host.Scene}, {Time.timeSinceLevelLoad:F2} s]\n"));
        foreach (string drawn in Host.Drawn)
            text.Append("  ").Append(drawn).Append('\n');
        if (Host.QuitRequested)
            text.Append("quit\n");
        return text.ToString();
    }
}
