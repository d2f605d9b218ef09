/*
 * Checks the garage scene's car carousel, car choice, body colour, settings and menu camera
 * through their public members, PlayerPrefs and the Unity globals they change. Tests that seed
 * saved values call Host.Reset, set PlayerPrefs and only then build the scene, so the first frame
 * reads those values. Other tests take Play.Garage, which has already run two frames. Each change
 * is checked only after at least one more frame, because the scene applies input during its frame
 * updates.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Maps each object to activeSelf in array order, so one comparison shows which carousel entry
    /// is visible.
    /// </summary>
    static bool[] Shown(GameObject[] objects) => System.Array.ConvertAll(objects, o => o.activeSelf);

    [Fact]
    public void Carousel_ReadsTheSavedCarAtStart_StepsAndWrapsBothWays()
    {
        Host.Reset("Garage");
        // The saved car index 2 is read on the first frame, so only the third car is shown.
        PlayerPrefs.SetInt("Database", 2);
        var g = Scenes.BuildGarage();
        Play.Frames(1);
        Assert.Equal(new[] { false, false, true }, Shown(g.Carousel.Cars));

        // Stepping forward from the last car wraps to index 0. The features follow the cars, and
        // the new index is saved under "Database".
        g.Carousel.NextCars();
        Play.Frames(1);
        Assert.Equal(new[] { true, false, false }, Shown(g.Carousel.Cars));
        Assert.Equal(new[] { true, false, false }, Shown(g.Carousel.Features));
        Assert.Equal(0, PlayerPrefs.GetInt("Database"));

        // Stepping back from 0 wraps to 2, and a second step back lands on 1.
        g.Carousel.BackCars();
        Play.Frames(1);
        Assert.Equal(2, PlayerPrefs.GetInt("Database"));
        g.Carousel.BackCars();
        Play.Frames(1);
        Assert.Equal(new[] { false, true, false }, Shown(g.Carousel.Cars));
        Assert.Equal(new[] { false, true, false }, Shown(g.Carousel.Features));
    }

    [Fact]
    public void CarChoice_IsReadOnTheNextFrame_AndResetForcesZero()
    {
        var g = Play.Garage();
        // The choice appears in Level only after a frame has run.
        g.CarSelect.Car4();
        Play.Frames(1);
        Assert.Equal(4, g.CarSelect.Level);

        // With ResetSelect set, the next frame leaves Level at 0 even though Car6 was pressed.
        g.CarSelect.ResetSelect = true;
        g.CarSelect.Car6();
        Play.Frames(1);
        Assert.Equal(0, g.CarSelect.Level);
    }

    [Fact]
    public void BodyColour_FromSaved_Buttons_CKeyWrap_AndReset()
    {
        Host.Reset("Garage");
        PlayerPrefs.SetInt("Color", 6);
        var g = Scenes.BuildGarage();
        Play.Frames(1);
        var body = g.Colors.Body.GetComponent<Renderer>().material;
        Assert.Equal(0.5073529f, body.color.r);

        // From the saved 6, the C key leaves 0 saved after two frames, so the colour cycle wraps
        // there.
        Host.PressKey(KeyCode.C);
        Play.Frames(2);
        Assert.Equal(0, PlayerPrefs.GetInt("Color"));
        Assert.Equal(0.4577079f, body.color.r);

        g.Colors.ColorBody2();
        Play.Frames(1);
        Assert.Equal(2, PlayerPrefs.GetInt("Color"));
        Assert.Equal(0.2636397f, body.color.r);

        // ResetColor brings back index 0 and its colour on the next frame.
        g.Colors.ResetColor = true;
        Play.Frames(1);
        Assert.Equal(0, PlayerPrefs.GetInt("Color"));
        Assert.Equal(0.4577079f, body.color.r);
    }

    [Fact]
    public void Settings_LoadSavedValues_ApplyAndSaveThem_InTheGarageAndALevel()
    {
        Host.Reset("Garage");
        PlayerPrefs.SetFloat("Music", 0.5f);
        PlayerPrefs.SetInt("Distance", 300);
        PlayerPrefs.SetInt("Quality", 3);
        PlayerPrefs.SetInt("Control", 1);
        PlayerPrefs.SetInt("Resolution", 1);
        PlayerPrefs.SetInt("Correction", 1);
        var g = Scenes.BuildGarage();
        Play.Frames(1);
        var s = g.Settings;
        Assert.Equal(0.5f, s.Muzik.volume);
        Assert.Equal(300, s.Kameralar[0].farClipPlane);
        Assert.False(s.Kameralar[0].GetComponent<ColorCorrectionCurves>().enabled);
        // Saved resolution index 1 gives a 1024 by 600 screen, and correction 1 leaves the curves
        // effect off.
        Assert.Equal((1024, 600), (Screen.width, Screen.height));
        Assert.Equal(3, QualitySettings.GetQualityLevel());

        // New control values are applied and saved together on the next frame.
        s.Distance.value = 700;
        s.Resolution.value = 2;
        s.Quality.value = 5;
        s.Correction.value = 0;
        Play.Frames(1);
        Assert.Equal(1280, Screen.width);
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Assert.True(s.Kameralar[0].GetComponent<ColorCorrectionCurves>().enabled);
        Assert.Equal((700, 2, 5, 0), (PlayerPrefs.GetInt("Distance"), PlayerPrefs.GetInt("Resolution"), PlayerPrefs.GetInt("Quality"), PlayerPrefs.GetInt("Correction")));

        // Passing the garage keeps its saved values, so the level's camera 7, which is the third
        // change-screen camera, starts at the 700 distance and the control mode is 1.
        var l = Play.Level(g);
        Assert.Same(l.Screens.ChangeScreens[2].GetComponent<Camera>(), l.Settings.Kameralar[7]);
        Assert.Equal(700, l.Settings.Kameralar[7].farClipPlane);
        Assert.Equal(1, l.Phone.Kontrol);
    }

    [Fact]
    public void Settings_IndexOutOfRange_AppliesAndSavesNothing()
    {
        // Resolution 3, quality 6 and correction 2 all fall outside the accepted indices, so
        // nothing changes: width stays 800, quality 0, the effect stays on and every saved value
        // stays 0.
        var s = Play.Garage().Settings;
        s.Resolution.value = 3;
        s.Quality.value = 6;
        s.Correction.value = 2;
        Play.Frames(1);
        Assert.Equal((800, 0), (Screen.width, QualitySettings.GetQualityLevel()));
        Assert.True(s.Kameralar[0].GetComponent<ColorCorrectionCurves>().enabled);
        Assert.Equal((0, 0, 0), (PlayerPrefs.GetInt("Resolution"), PlayerPrefs.GetInt("Quality"), PlayerPrefs.GetInt("Correction")));
    }

    [Fact]
    public void MenuCamera_BobsBetweenItsBounds_OnlyOnTheAxesSwitchedOn()
    {
        var menu = Play.Garage().Menu;
        // With Up off, only z may move. The loop keeps the highest z seen and the lowest z among
        // frames that did not raise it, giving the two ends of the bob, about 4.0 and 4.15.
        menu.Up = false;
        float y = menu.Cam.position.y, maxZ = 0, minZAfterMax = 10;
        // 300 frames of 0.05 s cover 15 seconds.
        for (int i = 0; i < 300; i++)
        {
            Host.Frame(0.05f);
            var p = menu.Cam.position;
            Assert.Equal(y, p.y);
            if (p.z > maxZ) maxZ = p.z;
            else minZAfterMax = System.Math.Min(minZAfterMax, p.z);
        }
        Assert.InRange(maxZ, 4.14f, 4.16f);
        Assert.InRange(minZAfterMax, 3.99f, 4.01f);

        // Swapping the axes must freeze z, and y then peaks near 0.75.
        menu.Up = true;
        menu.LeftRight = false;
        float z = menu.Cam.position.z, maxY = 0;
        for (int i = 0; i < 100; i++)
        {
            Host.Frame(0.05f);
            Assert.Equal(z, menu.Cam.position.z);
            maxY = System.Math.Max(maxY, menu.Cam.position.y);
        }
        Assert.InRange(maxY, 0.74f, 0.76f);
    }
}
