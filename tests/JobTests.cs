/*
 * Drives the program's scenes end to end through Player and reads the results back through Host.
 * Player opens a scene by name and runs text commands such as "key", "click", "press", "slide",
 * "send" and "wait". Host exposes Objects, Scene, Drawn and QuitRequested, which the tests read.
 * The helpers find objects by name, compare floats, vectors and rotations within a tolerance, and
 * check which scene a command opens. Each test opens its own starting scene first. Tests are not
 * run in parallel because they all share the static Player and Host.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job, through the player's own scenes and commands.</summary>
public class JobTests
{
    /// <summary>
    /// Returns the first object with exactly this name. First throws when nothing matches, so a
    /// missing object fails the test right here.
    /// </summary>
    internal static GameObject Obj(string name) => Host.Objects.First(o => o.name == name);

    /// <summary>
    /// Counts same-named objects, which the tests use to count spawned clones whose names end in
    /// "(Clone)".
    /// </summary>
    internal static int Count(string name) => Host.Objects.Count(o => o.name == name);

    static void Near(float expected, float actual, float tolerance = 0.01f) =>
        Assert.True(Math.Abs(expected - actual) <= tolerance, $"expected {expected}, got {actual}");

    /// <summary>
    /// Checks each axis on its own, so the tolerance bounds every component rather than the
    /// distance; the trail check relies on this with 3 units per axis.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        Near(expected.x, actual.x, tolerance);
        Near(expected.y, actual.y, tolerance);
        Near(expected.z, actual.z, tolerance);
    }

    /// <summary>
    /// For unit quaternions the absolute dot product is 1 exactly when both give the same rotation.
    /// Taking the absolute value accepts q and -q, which are the same rotation. The tolerance is
    /// 1e-4.
    /// </summary>
    static void Near(Quaternion expected, Quaternion actual) =>
        Near(1f, Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w), 1e-4f);

    /// <summary>
    /// Gives yaw in degrees for a rotation purely about Y. Such a quaternion has y = sin(a/2) and w
    /// = cos(a/2), so for a = 90° both are about 0.7071, atan2 gives 45° and doubling yields 90.
    /// </summary>
    static float Yaw(GameObject o) => (float)(2 * Math.Atan2(o.transform.rotation.y, o.transform.rotation.w) * 180 / Math.PI);

    /// <summary>
    /// Reopens the start scene before every case, so each command is checked from a fresh scene
    /// rather than from wherever the previous case led.
    /// </summary>
    static void Opens(string from, params (string command, string scene)[] cases)
    {
        foreach ((string command, string scene) in cases)
        {
            Player.Open(from);
            Player.Do(command);
            Assert.True(scene == Host.Scene, $"{command} in {from} opened {Host.Scene}, not {scene}");
        }
    }

    [Fact]
    public void TitleScreenDrawsAndOpensTheMenuOnAKeyOrTheButton()
    {
        Player.Open("BeginScene");
        Assert.Contains("texture \"laferrari 3\"", Host.Drawn);
        Assert.Contains("label \"Point to Point Path Planning   Chained Form Algorithm\"", Host.Drawn);
        Assert.Contains("button \"Press Here or  Any Key to Continue\"", Host.Drawn);
        BeginButton button = Obj("MainCamera").GetComponent<BeginButton>();
        // Keeps the button style's background texture and expects the very same instance after 0.1
        // s.
        Texture2D background = button.myButtonStyle.normal.background;
        Player.Do("wait 0.1");
        Assert.Same(background, button.myButtonStyle.normal.background);
        Opens("BeginScene", ("key A", "SetupScene"), ("click Press Here", "SetupScene"));
    }

    [Fact]
    public void MainMenuSpinsTheCarPausesOnSpaceAndOpensScenes()
    {
        Player.Open("SetupScene");
        GameObject car = Obj("Car");
        Near(new Vector3(-4, -1, 0), car.transform.position);
        float before = Yaw(car);
        Player.Do("wait 1");
        // One second of yaw change is compared with setupSpinSpeed, so that field is read as
        // degrees per second, within 0.1 degree.
        Near(car.GetComponent<CarController>().setupSpinSpeed, Yaw(car) - before, 0.1f);
        before = Yaw(car);
        // While Space is held for a second, yaw may advance by only one frame's worth
        // (setupSpinSpeed times Host.FrameTime), so the spin is held for the rest of that time.
        Player.Do("key Space 1");
        Near(car.GetComponent<CarController>().setupSpinSpeed * Host.FrameTime, Yaw(car) - before, 0.1f);
        Opens("SetupScene", ("key V", "TheoryMain"), ("key Z", "PlaySin"), ("key X", "PlayPw"), ("key C", "PlayPoly"),
            ("key Escape", "BeginScene"), ("press Theory", "TheoryMain"), ("press Sin", "PlaySin"), ("press Pw", "PlayPw"),
            ("press Poly", "PlayPoly"));
    }

    [Fact]
    public void TheoryMenuOpensPagesAndDemos() =>
        Opens("TheoryMain", ("key A", "TheorySin"), ("key S", "TheoryPw"), ("key D", "TheoryPoly"), ("key L", "PlaySin"),
            ("key K", "PlayPw"), ("key J", "PlayPoly"), ("key Escape", "SetupScene"));

    [Fact]
    public void TheoryPagesShowTheirLabelsAndGoBack()
    {
        foreach (string page in new[] { "TheorySin", "TheoryPw", "TheoryPoly" })
        {
            Player.Open(page);
            Assert.Equal(page, Host.Scene);
            // Drawn must hold exactly these two labels, in this order, and nothing else.
            Assert.Equal(new[] { "label \"Return to Main Menu  with the button   or pressing Esc\"",
                "label \"Return to Theory Menu  with the button   or pressing T\"" }, Host.Drawn);
            Opens(page, ("key T", "TheoryMain"), ("key Escape", "SetupScene"));
        }
    }

    [Fact]
    public void PolynomialDemoDrivesBothVehiclesToTheTarget()
    {
        Player.Open("PlayPoly");
        Polynomial path = Obj("Vehicle").GetComponent<Polynomial>();
        // Sliders 1, 2, 4 and 7 set the polynomial's xf, zf, driftX and T, as the tuple below
        // checks.
        Player.Do("slide 1 8");
        Player.Do("slide 2 -6");
        Player.Do("slide 4 2");
        Player.Do("slide 7 2");
        Assert.Equal((8f, -6f, 2f, 2f), (path.xf, path.zf, path.driftX, path.T));
        Player.Do("click START");
        Player.Do("wait 1");
        // One second into a two-second run, both trails hold the same count of about fifty spots.
        Assert.Equal(Count("GreenSpot(Clone)"), Count("RedSpot(Clone)"));
        Assert.InRange(Count("GreenSpot(Clone)"), 49, 52);
        // The u1 and u2 inputs appear as labels with two decimals.
        Assert.Contains("label \"" + path.u1.ToString("f2") + "\"", Host.Drawn);
        Assert.Contains("label \"" + path.u2.ToString("f2") + "\"", Host.Drawn);
        Player.Do("wait 1.1");
        // By 2.1 s the run is over. Consecutive green spots must lie within 3 units on every axis,
        // so the trail has no jumps.
        Vector3[] trail = Host.Objects.Where(o => o.name == "GreenSpot(Clone)").Select(o => o.transform.position).ToArray();
        for (int step = 1; step < trail.Length; step++)
            Near(trail[step - 1], trail[step], 3f);
        // IdealVehicle ends on the slider target (8, -6) with yaw -0.5 rad shown in degrees.
        // Vehicle, with driftX 2, is expected at (16, -6.6) with yaw -0.55 rad.
        Near(new Vector3(8f, 0f, -6f), Obj("IdealVehicle").transform.position);
        Near(Quaternion.Euler(0f, -0.5f * 180f / Mathf.PI, 0f), Obj("IdealVehicle").transform.rotation);
        Near(new Vector3(16f, 0f, -6.6f), Obj("Vehicle").transform.position);
        Near(Quaternion.Euler(0f, -0.55f * 180f / Mathf.PI, 0f), Obj("Vehicle").transform.rotation);
        // RESTART clears the trail and puts xf back to 10; the component is looked up afresh
        // afterwards.
        Player.Do("click RESTART");
        Assert.Equal(0, Count("GreenSpot(Clone)"));
        Assert.Equal(10f, Obj("Vehicle").GetComponent<Polynomial>().xf);
        Player.Do("click MAIN MENU");
        Assert.Equal("SetupScene", Host.Scene);
        Opens("PlayPoly", ("key Escape", "SetupScene"));
    }

    [Fact]
    public void PolynomialDemoWithNoTimeGoesStraightToTheTarget()
    {
        Player.Open("PlayPoly");
        // With T at 0, START places both vehicles at the default target without any wait, and u1
        // stays 0. Vehicle lands at 1.1 times IdealVehicle's x and z, e.g. 10 becomes 11 and 5
        // becomes 5.5.
        Player.Do("slide 7 0");
        Player.Do("click START");
        Near(new Vector3(10f, 0f, 5f), Obj("IdealVehicle").transform.position);
        Near(new Vector3(11f, 0f, 5.5f), Obj("Vehicle").transform.position);
        Assert.Equal(0f, Obj("Vehicle").GetComponent<Polynomial>().u1);
    }

    [Fact]
    public void PiecewiseConstantDemoReachesTheTargetAtTwentySeconds()
    {
        Player.Open("PlayPw");
        PiecewiseConstant path = Obj("Vehicle").GetComponent<PiecewiseConstant>();
        Player.Do("click START");
        // Halfway through, at 10 s, u1 is exactly -0.025 and labels show u21 and u22 to two
        // decimals.
        Player.Do("wait 10");
        Assert.Contains("label \"" + path.u21.ToString("f2") + "\"", Host.Drawn);
        Assert.Contains("label \"" + path.u22.ToString("f2") + "\"", Host.Drawn);
        Assert.Equal(-0.025f, path.u1);
        Player.Do("wait 10");
        // After 20 s both vehicles sit on their targets within 0.05. The 995 to 1001 spots come to
        // about fifty a second.
        Near(new Vector3(10f, 0f, 5f), Obj("IdealVehicle").transform.position, 0.05f);
        Near(new Vector3(11f, 0f, 5.5f), Obj("Vehicle").transform.position, 0.05f);
        Near(Quaternion.Euler(0f, -0.5f * 180f / Mathf.PI, 0f), Obj("IdealVehicle").transform.rotation);
        Assert.InRange(Count("GreenSpot(Clone)"), 995, 1001);
        Player.Do("click RESTART");
        // RESTART stays in PlayPw and clears every spot.
        Assert.Equal(("PlayPw", 0), (Host.Scene, Count("GreenSpot(Clone)")));
        // With slider 3 at 0, Vehicle is still at the origin after a second of running.
        Player.Do("slide 3 0");
        Player.Do("click START");
        Player.Do("wait 1");
        Assert.Equal(new Vector3(0f, 0f, 0f), Obj("Vehicle").transform.position);
        Player.Do("click MAIN MENU");
        Assert.Equal("SetupScene", Host.Scene);
    }

    [Fact]
    public void SinusoidalDemoPlotsTheInputAndTheReference()
    {
        Player.Open("PlaySin");
        Player.Do("wait 1.5");
        Sinusoidal p = Obj("Graph").GetComponent<Sinusoidal>();
        GameObject dot = Host.Objects.Last(o => o.name == "Dot(Clone)");
        GameObject white = Host.Objects.Last(o => o.name == "WhiteDot(Clone)");
        // The dot's x is the plot's time, which after 1.5 s lies between 1.4 and 1.6.
        float t = dot.transform.position.x;
        Assert.InRange(t, 1.4f, 1.6f);
        // Dot height is the input -deltaf/T + sin(2πt/T) at z 20, and the white dot traces the
        // reference line y = t. For example, at t = T/4 the sine term is 1.
        Near(new Vector3(t, -p.deltaf / p.T + Mathf.Sin(2 * Mathf.PI * t / p.T), 20f), dot.transform.position, 1e-4f);
        Near(new Vector3(t, t, 20f), white.transform.position, 1e-4f);
        Assert.Equal(Count("Dot(Clone)"), Count("WhiteDot(Clone)"));
        Player.Do("click RESTART");
        // RESTART leaves exactly one Dot in the scene.
        Assert.Equal(("PlaySin", 1), (Host.Scene, Count("Dot(Clone)")));
        Opens("PlaySin", ("click MAIN MENU", "SetupScene"), ("key Escape", "SetupScene"));
    }

    [Fact]
    public void CameraChangerCyclesTheThreeCameras()
    {
        Player.Open("PlayPoly");
        Camera[] cameras = { Obj("MainCamera").GetComponent<Camera>(), Obj("InteriorCamera").GetComponent<Camera>(),
            Obj("ThirdPersonCamera").GetComponent<Camera>() };
        // Only the main camera starts enabled. Key L and the button each advance one step: main,
        // interior, third person, then back to main.
        Assert.Equal(new[] { true, false, false }, cameras.Select(c => c.enabled));
        Player.Do("key L");
        Assert.Equal(new[] { false, true, false }, cameras.Select(c => c.enabled));
        Player.Do("click CHANGE CAMERA");
        Assert.Equal(new[] { false, false, true }, cameras.Select(c => c.enabled));
        Player.Do("key L");
        Assert.Equal(new[] { true, false, false }, cameras.Select(c => c.enabled));
        // The changer's button is drawn immediately before an empty box.
        int button = Host.Drawn.IndexOf("button \"CHANGE CAMERA OR PRESS L\"");
        Assert.Equal("box \"\"", Host.Drawn[button + 1]);
        // In PlaySin the changer's button is the last thing drawn, and it is drawn only once.
        Player.Open("PlaySin");
        Assert.Equal("button \"CHANGE CAMERA OR PRESS L\"", Host.Drawn.Last());
        Assert.Single(Host.Drawn, d => d.StartsWith("button \"CHANGE"));
    }

    [Fact]
    public void CameraSlidersPlaceTheCamera()
    {
        Player.Open("PlayPw");
        // Sliders 7, 9 and 8 give camera x, y and z, and sliders 10 and 11 give pitch and yaw;
        // e.g. "slide 8 -30" puts z at -30.
        foreach (string slide in new[] { "slide 7 12", "slide 8 -30", "slide 9 25", "slide 10 45", "slide 11 90" })
            Player.Do(slide);
        Transform camera = Obj("MainCamera").transform;
        Near(new Vector3(12f, 25f, -30f), camera.position);
        Near(Quaternion.Euler(45f, 90f, 0f), camera.rotation);
    }

    [Fact]
    public void MouseTiltsTheTitleCameraWithinRange()
    {
        Player.Open("BeginScene");
        // The mouse is moved far past the allowed range. After 5 s the camera is expected at the
        // limit, with range.y as pitch and range.x as yaw.
        Player.Do("mouse 5000 -5000");
        Player.Do("wait 5");
        Vector2 range = Obj("MainCamera").GetComponent<TiltWindow>().range;
        Near(Quaternion.Euler(range.y, range.x, 0f), Obj("MainCamera").transform.localRotation);
    }

    [Fact]
    public void SceneIndexOpensTheNineScenesAndNothingElse()
    {
        // LoadByIndex n opens the nth scene of this list. Indices 9 and -1, outside 0 to 8, leave
        // the scene unchanged, and a call with no argument opens BeginScene.
        string[] scenes = { "BeginScene", "SetupScene", "TheoryMain", "TheoryPoly", "TheoryPw", "TheorySin", "PlayPoly", "PlayPw", "PlaySin" };
        for (int index = 0; index < scenes.Length; index++)
            Opens("TheoryMain", ($"send Menu LoadByIndex {index}", scenes[index]));
        Opens("TheorySin", ("send Menu LoadByIndex 9", "TheorySin"), ("send Menu LoadByIndex -1", "TheorySin"),
            ("send Menu LoadByIndex", "BeginScene"));
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Player.Open("SetupScene");
        // The quit flag is set, and opening another scene clears it. The AppManager route's output
        // ends with "quit".
        Player.Do("send Quit Quit");
        Assert.True(Host.QuitRequested);
        Player.Open("BeginScene");
        Assert.False(Host.QuitRequested);
        Assert.EndsWith("quit\n", Player.Do("send AppManager Quit"));
    }

    [Fact]
    public void ColourPickerSetsOneChannelAndTheLabelShowsAPercentage()
    {
        Player.Open("SetupScene");
        Material car = Obj("Car").GetComponent<Renderer>().material;
        // Each setter changes one channel only. The light keeps its other channels at 1 while
        // green becomes 0.2.
        Player.Do("send Car SetRed 0.25");
        Player.Do("send Car SetGreen 0.5");
        Player.Do("send Car SetBlue 0.75");
        Assert.Equal(new Color(0.25f, 0.5f, 0.75f, 1f), car.color);
        Player.Do("send Light SetGreen 0.2");
        Assert.Equal(new Color(1f, 0.2f, 1f, 1f), Obj("Light").GetComponent<Light>().color);
        // Pressing the Car button changes the colour, but alpha stays 1.
        Player.Do("press Car");
        Assert.NotEqual(new Color(0.25f, 0.5f, 0.75f, 1f), car.color);
        Assert.Equal(1f, car.color.a);
        // 0.426 is shown as "43%", so 42.6 is rounded to a whole percentage.
        Player.Do("send ColorValue UpdateLabel 0.426");
        Assert.Equal("43%", Obj("ColorValue").GetComponent<Text>().text);
    }

    [Fact]
    public void PanelToggleFlipsItsOwnActiveFlag()
    {
        Player.Open("SetupScene");
        // GameObject.Find only finds active objects, so it returns null while the panel is hidden,
        // whereas Obj still finds it through Host.Objects.
        Player.Do("send ColorPanel ToggleActive");
        Assert.False(Obj("ColorPanel").activeSelf);
        Assert.Null(GameObject.Find("ColorPanel"));
        Player.Do("send ColorPanel ToggleActive");
        Assert.True(Obj("ColorPanel").activeSelf);
    }

    [Fact]
    public void ArrowSelectsTheChosenButtonOnceUntilReenabled()
    {
        Player.Open("SetupScene");
        GameObject events = Obj("EventSystem");
        EventSystem system = events.GetComponent<EventSystem>();
        // Nothing is selected before any arrow key is pressed.
        Player.Do("wait 0.1");
        Assert.Null(system.currentSelectedGameObject);
        // The first arrow selects Theory. Later arrows leave an existing selection such as Sin
        // alone until the EventSystem object is disabled and re-enabled; after that, DownArrow
        // selects Theory again.
        Player.Do("key UpArrow");
        Assert.Same(Obj("Theory"), system.currentSelectedGameObject);
        system.SetSelectedGameObject(Obj("Sin"));
        Player.Do("key DownArrow");
        Assert.Same(Obj("Sin"), system.currentSelectedGameObject);
        events.SetActive(false);
        events.SetActive(true);
        Player.Do("key DownArrow");
        Assert.Same(Obj("Theory"), system.currentSelectedGameObject);
    }
}
