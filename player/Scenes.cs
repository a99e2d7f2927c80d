// The nine scenes, built in code: the objects the scripts look up, with the components and the
// values that the editor's inspector would give them.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each name maps to a builder that Host runs after it empties the object list. Registering a
    /// name again replaces its entry, so calling this twice does no harm. A name missing here can't
    /// be loaded: SceneManager.LoadScene then only prints an error.
    /// </summary>
    public static void Register()
    {
        Host.Register("BeginScene", Begin);
        Host.Register("SetupScene", Setup);
        // Only the three topic pages get a SetupLabel beside their state script; the main theory
        // page has none.
        Host.Register("TheoryMain", () => Page<TheoryMainState>());
        Host.Register("TheorySin", () => Page<TheorySinState>().AddComponent<SetupLabel>());
        Host.Register("TheoryPw", () => Page<TheoryPwState>().AddComponent<SetupLabel>());
        Host.Register("TheoryPoly", () => Page<TheoryPolyState>().AddComponent<SetupLabel>());
        Host.Register("PlayPoly", PlayPoly);
        Host.Register("PlayPw", PlayPw);
        Host.Register("PlaySin", PlaySin);
    }

    /// <summary>
    /// Every builder below calls this once, so each scene has exactly one object named MainCamera.
    /// </summary>
    static GameObject MainCamera()
    {
        GameObject camera = new GameObject("MainCamera");
        camera.AddComponent<Camera>();
        return camera;
    }

    static void Begin()
    {
        GameObject camera = MainCamera();
        // Host runs scripts object by object, and within an object in the order they were added.
        // Their OnGUI calls therefore reach the printed screen in this order, before the
        // AppManager object's.
        camera.AddComponent<BeginState>();
        camera.AddComponent<BeginButton>();
        camera.AddComponent<SetupLabel>();
        camera.AddComponent<TiltWindow>();
        new GameObject("AppManager").AddComponent<ApplicationManager>();
    }

    static void Setup()
    {
        GameObject camera = MainCamera();
        camera.AddComponent<SetupState>();
        camera.AddComponent<SetupLabel>();
        GameObject car = new GameObject("Car");
        car.AddComponent<CarController>();
        car.AddComponent<Renderer>();
        car.AddComponent<ChangeColor>();
        GameObject light = new GameObject("Light");
        light.AddComponent<Light>();
        light.AddComponent<ChangeColor>();
        // Each button's name and its tag are the same word, so it can be found by either.
        foreach (string button in new[] { "Theory", "Sin", "Pw", "Poly" })
            new GameObject(button) { tag = button }.AddComponent<Button>();
        GameObject colorValue = new GameObject("ColorValue");
        colorValue.AddComponent<Text>();
        colorValue.AddComponent<ShowSliderValue>();
        new GameObject("ColorPanel").AddComponent<ActiveStateToggler>();
        GameObject events = new GameObject("EventSystem");
        SelectOnInput select = events.AddComponent<SelectOnInput>();
        select.eventSystem = events.AddComponent<EventSystem>();
        // GameObject.Find only sees objects that already exist, so this line must come after the
        // button loop; placed above it, selectedObject would be null.
        select.selectedObject = GameObject.Find("Theory");
        new GameObject("Quit").AddComponent<QuitOnClick>();
    }

    /// <summary>A theory screen: its camera with the page's script, and the scene-index menu.</summary>
    static GameObject Page<TState>() where TState : MonoBehaviour, new()
    {
        GameObject camera = MainCamera();
        // TState needs a parameterless constructor because AddComponent creates it with new.
        camera.AddComponent<TState>();
        new GameObject("Menu").AddComponent<LoadSceneOnClick>();
        return camera;
    }

    static void PlayPoly()
    {
        // All three demos set xf, zf and deltaf to the same 10, 5 and 0.5.
        Polynomial path = new GameObject("Vehicle").AddComponent<Polynomial>();
        (path.xf, path.zf, path.deltaf) = (10f, 5f, 0.5f);
        (path.IdealVehicle, path.cone, path.conetarget, path.greenSpot, path.redSpot) = VehicleObjects();
        // CameraMover goes on the main camera only in the two path demos; PlaySin adds none.
        DemoCameras<PlayPolyState>().AddComponent<CameraMover>();
    }

    static void PlayPw()
    {
        // The originals from VehicleObjects are themselves active objects of the running scene,
        // since every GameObject joins it when it is made.
        PiecewiseConstant path = new GameObject("Vehicle").AddComponent<PiecewiseConstant>();
        (path.xf, path.zf, path.deltaf) = (10f, 5f, 0.5f);
        (path.IdealVehicle, path.cone, path.conetarget, path.greenSpot, path.redSpot) = VehicleObjects();
        DemoCameras<PlayPwState>().AddComponent<CameraMover>();
    }

    /// <summary>The ideal vehicle and the originals of the cone, the target circle and the two spots.</summary>
    static (GameObject, GameObject, GameObject, GameObject, GameObject) VehicleObjects() =>
        (new GameObject("IdealVehicle"), new GameObject("Cone"), new GameObject("TargetCircle"),
            new GameObject("GreenSpot"), new GameObject("RedSpot"));

    static void PlaySin()
    {
        GameObject graph = new GameObject("Graph");
        // T keeps its default of 5, and Sinusoidal and GraphMaker share the one Graph object.
        Sinusoidal parameters = graph.AddComponent<Sinusoidal>();
        (parameters.xf, parameters.zf, parameters.deltaf) = (10f, 5f, 0.5f);
        GraphMaker maker = graph.AddComponent<GraphMaker>();
        maker.puntino = new GameObject("Dot");
        maker.puntinoBianco = new GameObject("WhiteDot");
        DemoCameras<PlaySinState>();
    }

    /// <summary>A demo's main camera with its state script and the camera changer, and the two other cameras.</summary>
    static GameObject DemoCameras<TState>() where TState : MonoBehaviour, new()
    {
        GameObject camera = MainCamera();
        camera.AddComponent<TState>();
        // The changer holds the three Camera components by reference. Each of them starts enabled,
        // since Behaviour.enabled defaults to true.
        CameraChanger changer = camera.AddComponent<CameraChanger>();
        changer.MainCamera = camera.GetComponent<Camera>();
        changer.InteriorCamera = new GameObject("InteriorCamera").AddComponent<Camera>();
        changer.ThirdPersonCamera = new GameObject("ThirdPersonCamera").AddComponent<Camera>();
        return camera;
    }
}
