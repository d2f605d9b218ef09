// Does the part of Unity's scene files, which are not here: builds the Garage's and a level's
// objects in code, with the tags and inspector fields that the scenes would set.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Handles to the garage's scripts and panels, filled by BuildGarage, so the driver and tests can
/// press its buttons and read the results.
/// </summary>
public class Garage
{
    public NextCar Carousel;
    public CarSelectSystem CarSelect;
    public ColorSelectSystem Colors;
    public Ayarlar Settings;
    public AnimScreen Menu;
    public GameObject Levels;
    public Showing Ads;
}

/// <summary>
/// Handles to one level's scripts, cameras and tagged panels, filled by BuildLevel once that level
/// is loaded.
/// </summary>
public class Level
{
    public CarPhysics Player;
    public AndroidPhone Phone;
    public Ayarlar Settings;
    public DashboardDisplay Dashboard;
    public Artificial Traffic;
    public GameObject Obstacle;
    public ChangeScreen Screens;
    public RanChangeCameraSettings RandomCameras;
    public FreeCamera Free;
    public GameObject Loading, Paused, Canvas, Missions;
}

public static class Scenes
{
    /// <summary>
    /// Each call makes a fresh root object. When T is Transform, the stub's AddComponent swaps it
    /// in as the object's own transform, so the position set here is the one every other script
    /// reads.
    /// </summary>
    public static T Add<T>(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0) where T : Component, new()
    {
        var component = new GameObject(name) { tag = tag }.AddComponent<T>();
        component.transform.position = new Vector3(x, y, z);
        return component;
    }

    /// <summary>
    /// An inactive panel stops its scripts and is skipped by Physics.Raycast, yet the stub's
    /// FindGameObjectWithTag still returns it.
    /// </summary>
    public static GameObject Panel(string name, string tag = "Untagged", bool active = true)
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        return go;
    }

    static Camera Cam(string name)
    {
        var cam = Add<Camera>(name);
        cam.gameObject.AddComponent<ColorCorrectionCurves>();
        return cam;
    }

    /// <summary>
    /// Kameralar is taken whole from the caller, who chooses which cameras go in and in what order.
    /// The garage passes only the menu camera.
    /// </summary>
    static Ayarlar Settings(GameObject on, Camera[] cameras)
    {
        var settings = on.AddComponent<Ayarlar>();
        settings.Music = Add<Slider>("Music");
        settings.Distance = Add<Slider>("Distance");
        settings.Quality = Add<Dropdown>("Quality");
        settings.Control = Add<Dropdown>("Control");
        settings.Resolution = Add<Dropdown>("Resolution");
        settings.Correction = Add<Dropdown>("Correction");
        settings.Muzik = Add<AudioSource>("Muzik");
        settings.Kameralar = cameras;
        return settings;
    }

    public static Garage BuildGarage()
    {
        var g = new Garage();
        g.Carousel = Add<NextCar>("NextCar");
        g.Carousel.Cars = new[] { Panel("Car0"), Panel("Car1"), Panel("Car2") };
        g.Carousel.Features = new[] { Panel("Features0"), Panel("Features1"), Panel("Features2") };
        // Program reads this key back with PlayerPrefs.GetInt("Database"), just as it reads
        // "Color" below.
        g.Carousel.Database = "Database";
        g.CarSelect = Add<CarSelectSystem>("CarSelect");
        g.CarSelect.SelectCar = "SelectCar";
        g.Colors = Add<ColorSelectSystem>("ColorSelect");
        g.Colors.Body = Add<Renderer>("Body").gameObject;
        g.Colors.ColorString = "Color";

        var menu = Cam("MenuCamera");
        g.Menu = menu.gameObject.AddComponent<AnimScreen>();
        g.Menu.Cam = menu.transform;
        g.Menu.Up = g.Menu.LeftRight = true;
        g.Settings = Settings(new GameObject("Settings"), new[] { menu });
        g.Levels = Panel("Levels", "Levels");

        // The ad object; its texts and panels are its children in the scene, kept across loads with it.
        var ads = new GameObject("Ads");
        // All three ad components sit on the one object with Showing, where GetComponent finds
        // them. The tests read the banners through it.
        ads.AddComponent<BannerTop>().ID = "banner-top";
        ads.AddComponent<BannerBottom>().ID = "banner-bottom";
        ads.AddComponent<Interstitial>().ID = "interstitial";
        g.Ads = ads.AddComponent<Showing>();
        g.Ads.Loadings = Add<Text>("Loadings");
        g.Ads.FuelingOver = Add<Text>("FuelingOver");
        g.Ads.Exit = Panel("Exit", active: false);
        g.Ads.Advertisement = Panel("Advertisement", active: false);
        // AdTests expects Showing.Second to come back between 12 and 15 after a fuel break, inside
        // these bounds.
        g.Ads.Min = 12;
        g.Ads.Max = 16;
        // Objects have no parents in this setup, so each child must be kept itself, or the first
        // LoadLevel would destroy it.
        foreach (var child in new Object[] { g.Ads.Loadings, g.Ads.FuelingOver, g.Ads.Exit, g.Ads.Advertisement })
            Object.DontDestroyOnLoad(child);
        return g;
    }

    public static Level BuildLevel()
    {
        var l = new Level();
        // Tagged Player so that AndroidPhone's Start finds it with FindGameObjectWithTag.
        l.Player = Add<CarPhysics>("Player", "Player", 5, 0, 0);
        // CarPhysics.Update sets this object's AudioSource pitch every frame, so Engine must carry
        // an AudioSource.
        l.Player.Engine = Add<AudioSource>("Engine").gameObject;

        var randoms = new[] { Cam("Random0"), Cam("Random1"), Cam("Random2"), Cam("Random3") };
        l.RandomCameras = Add<RanChangeCameraSettings>("Screen3");
        l.RandomCameras.RandomCamera = System.Array.ConvertAll(randoms, c => c.gameObject);
        var free = Cam("Screen4");
        l.Free = free.gameObject.AddComponent<FreeCamera>();
        // Six targets at (10i, 3, 20i); for example, Target2 sits at (20, 3, 40).
        l.Free.Targets = new GameObject[6];
        for (int i = 0; i < 6; i++)
            l.Free.Targets[i] = Add<Transform>("Target" + i, x: 10 * i, y: 3, z: 20 * i).gameObject;
        Camera screen0 = Cam("Screen0"), screen1 = Cam("Screen1"), screen2 = Cam("Screen2");
        l.Screens = Add<ChangeScreen>("Kameralar", "Kameralar");
        // ChangeScreen keeps only ChangeScreens[WhicScreen] active each Update, so Screen0 starts
        // alone and NextScreen moves to Screen1. Index 3 is the RanChangeCameraSettings object,
        // not a camera.
        l.Screens.ChangeScreens = new[] { screen0.gameObject, screen1.gameObject, screen2.gameObject, l.RandomCameras.gameObject, free.gameObject };

        // Slot 7 is left empty: Ayarlar fills it from the third screen.
        var settings = new GameObject("Settings");
        l.Settings = Settings(settings, new[] { screen0, screen1, randoms[0], randoms[1], randoms[2], randoms[3], free, null });
        // AndroidPhone shares the Settings object. With Kontrol left at 0 it steers from SagSol,
        // which is never called here, so Direksiyon stays 0 and the car keeps straight.
        l.Phone = settings.AddComponent<AndroidPhone>();

        l.Dashboard = Add<DashboardDisplay>("Dashboard");
        l.Dashboard.MphUIText = Add<Text>("Mph");
        l.Dashboard.GearUIText = Add<Text>("Gear");
        l.Dashboard.RPMNeedle = Add<RectTransform>("RPMNeedle");
        l.Dashboard.KMHNeedle = Add<RectTransform>("KMHNeedle");

        l.Traffic = Add<Artificial>("Traffic");
        l.Traffic.gameObject.AddComponent<Rigidbody>();
        // A Rigidbody and a sphere of radius 1 make the traffic car something the stub's
        // Physics.Raycast can hit.
        l.Traffic.gameObject.AddComponent<SphereCollider>().radius = 1;
        l.Traffic.TekerTransformlari = new[] { Add<Transform>("Wheel0"), Add<Transform>("Wheel1"), Add<Transform>("Wheel2"), Add<Transform>("Wheel3") };
        l.Traffic.MerkezNoktasi = Add<Transform>("Merkez", y: -0.5f);
        l.Traffic.FrenLambalari = Panel("FrenLambalari");
        l.Traffic.MotorSesi = Add<AudioSource>("MotorSesi");
        l.Traffic.TekerHizi = 5;
        l.Traffic.MotorGucu = 10;
        // Four waypoints on a 30-unit square: (0,0,30), (30,0,30), (30,0,0) and the origin.
        l.Traffic.Noktalar = new[] { Add<Transform>("Nokta0", z: 30), Add<Transform>("Nokta1", x: 30, z: 30), Add<Transform>("Nokta2", x: 30), Add<Transform>("Nokta3") };
        // The obstacle sphere sits at z 15, halfway along the leg from the origin to the first
        // waypoint.
        l.Obstacle = Add<SphereCollider>("Obstacle", z: 15).gameObject;

        Add<Character>("Character").Player = l.Player.gameObject;
        // Loading starts active and Paused inactive, exactly one of the two, which is the state in
        // which AdTests expects the level's banners to show.
        l.Loading = Panel("Loading", "Loading");
        l.Paused = Panel("Paused", "Paused", false);
        l.Canvas = Panel("Canvas", "Canvas");
        l.Missions = Panel("MissionManager", "MissionManager");
        Add<Image>("Fueling", "Fueling");
        return l;
    }
}
