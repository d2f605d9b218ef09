/*
 * Checks Level1 as built by Play.Level: the traffic car's waypoint driving and stopping, the
 * camera-mode button, the random and free cameras, and the player car with its dashboard. Each
 * test advances time through Host or Play and then reads public fields, tags, active flags and
 * transforms.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void Traffic_StopsBehindAnObstacle_DrivesOnWhenClear_AndLoopsTheWaypoints()
    {
        var l = Play.Level();
        var car = l.Traffic;
        // Two seconds at 60 frames let the car reach the obstacle and wait between z 8 and 10.5,
        // with brake lights on, pitch 1 and no power.
        Play.Frames(120);
        Assert.False(car.HareketEdiyorMu);
        Assert.True(car.FrenLambalari.activeSelf);
        Assert.Equal(1f, car.MotorSesi.pitch);
        Assert.Equal(0f, car.MotorGucu);
        Assert.InRange(car.transform.position.z, 8f, 10.5f);

        // Once the obstacle is gone, the car drives on with pitch 2, power 10 and turned wheels.
        Object.Destroy(l.Obstacle);
        Play.Frames(180);
        Assert.True(car.HareketEdiyorMu);
        Assert.False(car.FrenLambalari.activeSelf);
        Assert.Equal(2f, car.MotorSesi.pitch);
        Assert.Equal(10f, car.MotorGucu);
        Assert.NotEqual(0f, car.TekerTransformlari[0].eulerAngles.x);

        // The waypoint index reaches 3 and then returns to 0, so the route loops.
        Assert.True(Play.Until(() => car.BulunduguNokta == 3));
        Assert.True(Play.Until(() => car.BulunduguNokta == 0));
    }

    [Fact]
    public void Traffic_IsNotStoppedByAGorevObject()
    {
        var l = Play.Level();
        // An object tagged "Gorev" is ignored, and the car passes z 15 within three seconds.
        l.Obstacle.tag = "Gorev";
        Play.Frames(180);
        Assert.True(l.Traffic.HareketEdiyorMu);
        Assert.Equal(10f, l.Traffic.MotorGucu);
        Assert.True(l.Traffic.transform.position.z > 15);
    }

    [Fact]
    public void CameraButton_ShowsOneScreenAtATime_AndThePlayerIsHiddenOnlyInMode2()
    {
        var l = Play.Level();
        // Six presses test the wrap: shown is mode % 5, so the sixth press shows screen 0 again.
        // Only screen 2 hides the player.
        for (int mode = 0; mode < 6; mode++)
        {
            Play.Frames(1);
            int shown = mode % 5;
            for (int i = 0; i < 5; i++) Assert.Equal(i == shown, l.Screens.ChangeScreens[i].activeSelf);
            Assert.Equal(shown != 2, l.Player.gameObject.activeSelf);
            l.Screens.NextScreen();
        }
    }

    [Fact]
    public void RandomCameras_OneActive_ANewOneEveryTenSeconds_AndNowAndThenMode4()
    {
        var l = Play.Level();
        // In mode 3, one-second frames are run. The seconds counter rises before each frame, so
        // the pick may change only on seconds 11, 22 and so on, and exactly one random camera is
        // active each time. The loop must end by the mode switching to 4 rather than by reaching
        // 2000 seconds.
        l.Screens.WhicScreen = 3;
        var picks = new System.Collections.Generic.HashSet<int>();
        int seconds = 0;
        while (l.Screens.WhicScreen == 3 && seconds++ < 2000)
        {
            int before = l.RandomCameras.WhichCamera;
            Host.Frame(1f);
            if (seconds % 11 != 0) Assert.Equal(before, l.RandomCameras.WhichCamera);
            picks.Add(l.RandomCameras.WhichCamera);
            Assert.Single(l.RandomCameras.RandomCamera, c => c.activeSelf);
            Assert.True(l.RandomCameras.RandomCamera[l.RandomCameras.WhichCamera].activeSelf);
        }
        Assert.Equal(4, l.Screens.WhicScreen);
        Assert.True(picks.Count > 1);
    }

    [Fact]
    public void FreeCamera_LooksAtThePlayer_JumpsWhenItIsFar_AndNowAndThenMode3()
    {
        var l = Play.Level();
        // After two frames in mode 4, the free camera's forward matches the direction to the
        // player within 0.001.
        l.Screens.WhicScreen = 4;
        Play.Frames(2);
        var cam = l.Free.transform;
        var toPlayer = (l.Player.transform.position - cam.position).normalized;
        var forward = cam.rotation * Vector3.forward;
        Assert.True(Vector3.Distance(toPlayer, forward) < 0.001f);

        // Moving the player 500 units away makes the camera jump to the z of Targets[1] within one
        // frame.
        l.Player.transform.position = new Vector3(0, 0, 500);
        Play.Frames(1);
        Assert.Equal(l.Free.Targets[1].transform.position.z, cam.position.z);
        Assert.True(Play.Until(() => l.Screens.WhicScreen == 3, 300));
    }

    [Fact]
    public void PlayerCar_ButtonsDriveIt_AndTheDashboardFollows()
    {
        var l = Play.Level();
        var car = l.Player;
        // Full throttle for 300 frames, or five seconds, must move the car past z 10 and shift
        // above first gear.
        l.Phone.GazFren(1);
        Play.Frames(300);
        Assert.True(car.transform.position.z > 10);
        Assert.True(car.CurrentGear > 1);
        Assert.Equal(car.Kmh * 0.621371f, car.Mph);
        Assert.Equal(car.Mph.ToString("000"), l.Dashboard.MphUIText.text);
        Assert.Equal(car.CurrentGear.ToString(), l.Dashboard.GearUIText.text);
        // The speed needle sits at minus the km/h, read back through Play.Angle; for example, 100
        // km/h gives -100, read back as 260.
        Assert.Equal(Play.Angle(-car.Kmh), l.Dashboard.KMHNeedle.eulerAngles.z, 0.01f);
        float pitch = car.Engine.GetComponent<AudioSource>().pitch;
        Assert.InRange(pitch, 0f, 1f);
        // The RPM needle spans 290 degrees from -90 by engine pitch; for example, pitch 0.5 gives
        // -235, read back as 125.
        Assert.Equal(Play.Angle(-90 - 290 * pitch), l.Dashboard.RPMNeedle.eulerAngles.z, 0.01f);

        // Steering right for half a second carries the car past x 5.5.
        l.Phone.SagSol(1);
        Play.Frames(30);
        Assert.True(car.transform.position.x > 5.5f);

        // Full brake for five seconds brings km/h to 0 and the dashboard text to "000".
        l.Phone.GazFren(-1);
        Play.Frames(300);
        Assert.Equal(0f, car.Kmh);
        Assert.Equal("000", l.Dashboard.MphUIText.text);
    }

    [Fact]
    public void PlayerCar_TiltSteersOnlyWithControl1()
    {
        var l = Play.Level();
        // With the default control, full left tilt leaves the car at x 5.
        Input.acceleration = new Vector3(-1, 0, 0);
        l.Phone.GazFren(1);
        Play.Frames(120);
        Assert.Equal(5f, l.Player.transform.position.x, 0.001f);

        // Control 1 turns on tilt steering, and within a second the car moves below x 4.5.
        l.Settings.Control.value = 1;
        Play.Frames(60);
        Assert.True(l.Player.transform.position.x < 4.5f);
    }
}
