/*
 * Checks how Showing and its banner and interstitial components behave across the garage, a level
 * and scene loads, through Play's Garage, Level, Frames and Until calls. Each test switches
 * panels, connectivity or time and runs frames. It then reads the banners' reklamDurumu flags,
 * panel activity, texts, Time.timeScale and AudioListener.pause. Banners is true only when the top
 * and bottom banners both report shown. One test captures console output to count the ad stub's
 * "hidden" lines.
 */
using UnityEngine;
using Xunit;

public class AdTests
{
    static bool Banners(Showing ads) => ads.GetComponent<BannerTop>().reklamDurumu && ads.GetComponent<BannerBottom>().reklamDurumu;

    [Fact]
    public void Banners_ShowWithTheLevelsPanel_AndInALevelWithExactlyOneOfLoadingAndPaused()
    {
        var g = Play.Garage();
        Assert.True(Banners(g.Ads));
        g.Levels.SetActive(false);
        Play.Frames(1);
        Assert.False(Banners(g.Ads));

        var l = Play.Level(g);
        // Banners show exactly when one of Loading and Paused is active; both or neither hide
        // them.
        foreach (var (loading, paused, shown) in new[] { (true, false, true), (true, true, false), (false, true, true), (false, false, false) })
        {
            l.Loading.SetActive(loading);
            l.Paused.SetActive(paused);
            Play.Frames(1);
            Assert.Equal(shown, Banners(g.Ads));
        }

        // The Start scene is neither the garage nor a level: Showing looks up no level objects there.
        Application.LoadLevel("Start");
        Scenes.Panel("Loading", "Loading");
        Play.Frames(1);
        Assert.False(g.Ads.Advertisement.activeSelf);
    }

    [Fact]
    public void Banners_DoNotChangeWithoutInternet()
    {
        var g = Play.Garage();
        // With no connection, the banners keep their state even after Levels is hidden.
        Application.internetReachability = NetworkReachability.NotReachable;
        Play.Frames(1);
        g.Levels.SetActive(false);
        Play.Frames(1);
        Assert.True(Banners(g.Ads));
    }

    [Fact]
    public void Banners_OnlyTheFirstAdObjectSurvivesASceneLoad()
    {
        var first = Play.Garage();
        Application.LoadLevel("Garage");
        var second = Scenes.BuildGarage();
        second.Ads.GetComponent<BannerTop>().reklamDurumu = second.Ads.GetComponent<BannerBottom>().reklamDurumu = true;
        var screen = new System.IO.StringWriter();
        var console = System.Console.Out;
        System.Console.SetOut(screen);
        Play.Frames(1);
        System.Console.SetOut(console);
        // The copy's banners, shown for a frame, go with it.
        Assert.Equal(2, screen.ToString().Split("hidden").Length - 1);
        // The stub's == counts a destroyed object as null, so this checks that the copy was
        // destroyed and the first one kept.
        Assert.True(second.Ads == null);
        Assert.False(first.Ads == null);
        Assert.True(Banners(first.Ads));
    }

    [Fact]
    public void FuelBreak_CountsDown_SlowsTime_ShowsAnInterstitial_AndCloseResumes()
    {
        var g = Play.Garage();
        var l = Play.Level(g);
        var ads = g.Ads;
        l.Loading.SetActive(false);
        // Runs twice so the second break starts from the state that Close left.
        for (int fuelBreak = 0; fuelBreak < 2; fuelBreak++)
        {
            Assert.True(Play.Until(() => ads.FuelingOver.enabled));
            Assert.Equal("Fuel is running out, please wait. 5", ads.FuelingOver.text);
            // At timeScale 1, 100 frames are 100/60 ≈ 1.67 s of play, which takes the count from 5
            // to 3.
            Play.Frames(100);
            Assert.Equal("Fuel is running out, please wait. 3", ads.FuelingOver.text);

            // At timeScale 0.01, each frame's deltaTime is 1/6000 s.
            Assert.True(Play.Until(() => Time.timeScale == 0.01f));
            Assert.True(AudioListener.pause);
            Assert.False(l.Canvas.activeSelf || l.Missions.activeSelf);
            Assert.True(ads.Advertisement.activeSelf);
            Assert.StartsWith("Getting Fuel, please wait. ", ads.Loadings.text);

            Assert.True(Play.Until(() => ads.Exit.activeSelf));
            Assert.Equal("Fuel was taken!", ads.Loadings.text);
            Assert.True(Interstitial.showAd);
            // Interstitial.Update in this frame shows the loaded ad and clears the flag.
            Play.Frames(1);
            Assert.False(Interstitial.showAd);

            ads.Close();
            Play.Frames(1);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(AudioListener.pause || ads.Exit.activeSelf || ads.Advertisement.activeSelf || ads.FuelingOver.enabled);
            Assert.True(l.Canvas.activeSelf && l.Missions.activeSelf);
        }

        // With Loading shown again, the next frame must leave Second between 12 and 15 and the
        // fuel text hidden.
        l.Loading.SetActive(true);
        Play.Frames(1);
        Assert.InRange(ads.Second, 12f, 15f);
        Assert.False(ads.FuelingOver.enabled);
    }
}
