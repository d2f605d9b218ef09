using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the player anew, builds a scene with the example's builders and runs frames.
static class Play
{
    public static void Frames(int count, float seconds = 1f / 60f)
    {
        for (int i = 0; i < count; i++) Host.Frame(seconds);
    }

    public static Garage Garage()
    {
        Host.Reset("Garage");
        var garage = Scenes.BuildGarage();
        Frames(2);
        return garage;
    }

    public static Level Level(Garage garage = null)
    {
        if (garage == null) Host.Reset("Garage");
        Application.LoadLevel("Level1");
        var level = Scenes.BuildLevel();
        Frames(1);
        return level;
    }

    // Runs frames until the condition holds, at most the given count; says whether it came.
    public static bool Until(System.Func<bool> condition, int most = 2000)
    {
        for (int i = 0; i < most && !condition(); i++) Host.Frame(1f / 60f);
        return condition();
    }

    // An angle as Transform.eulerAngles reads it back, between 0 and 360.
    public static float Angle(float degrees) => (degrees % 360 + 360) % 360;
}
