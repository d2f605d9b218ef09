// The start: does Unity's part. Builds the Garage, presses a few buttons, loads a level and drives
// in it, printing once every second of play (60 frames) what the scripts computed.
using UnityEngine;
using static System.Console;

// LoadLevel comes first because it destroys every object not kept. Building the Garage before it
// would wipe out what was just made.
Application.LoadLevel("Garage");
var garage = Scenes.BuildGarage();
// The first frame runs Awake and Start of every script. At the default 1/60 s a frame, 30 frames
// are half a second of play.
Run(30);
garage.Carousel.NextCars();
garage.Colors.ColorBody3();
garage.CarSelect.Car2();
garage.Settings.Music.value = 0.8f;
garage.Settings.Distance.value = 600;
Run(30);
var top = garage.Ads.GetComponent<BannerTop>();
WriteLine($"Garage: car {PlayerPrefs.GetInt("Database")}, colour {PlayerPrefs.GetInt("Color")}, selected car {garage.CarSelect.Level}, menu camera {garage.Menu.Cam.position}, banners {top.reklamDurumu}");

Application.LoadLevel("Level1");
var level = Scenes.BuildLevel();
level.Phone.GazFren(1);
for (int second = 1; second <= 16; second++)
{
    // With Loading hidden and Paused still hidden, the banners come down and the fuel-break
    // countdown can run.
    if (second == 2) level.Loading.SetActive(false);
    if (second == 3) level.Screens.NextScreen();
    if (second == 6) Object.Destroy(level.Obstacle);
    if (second == 14) level.Phone.GazFren(-1);
    // A finished fuel break leaves Exit up with time slowed to 0.01. Close brings timeScale back
    // to 1 before the next second runs.
    if (garage.Ads.Exit.activeSelf) garage.Ads.Close();
    Run(60);
    var fuel = garage.Ads.FuelingOver.enabled ? garage.Ads.FuelingOver.text : "";
    WriteLine($"{second,2}s: {level.Dashboard.MphUIText.text} mph, gear {level.Dashboard.GearUIText.text}, needles {level.Dashboard.KMHNeedle.eulerAngles.z:0}/{level.Dashboard.RPMNeedle.eulerAngles.z:0}" +
        $" | traffic {level.Traffic.transform.position} moving {level.Traffic.HareketEdiyorMu} | camera mode {level.Screens.WhicScreen}" +
        $" | fuel '{fuel}' '{garage.Ads.Loadings.text}' time x{Time.timeScale} | banners {top.reklamDurumu}");
}

static void Run(int frames)
{
    for (int i = 0; i < frames; i++) Host.Frame();
}
