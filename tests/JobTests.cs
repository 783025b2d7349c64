using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scripts keep static instances, so the tests run one after another.
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from its own scene with the
    /// camera allowed.
    /// </summary>
    Scene scene = new Scene(false);

    // Presses the buttons and returns what the stand-ins printed meanwhile (sounds, ads).
    string Press(params string[] buttons)
    {
        var output = new StringWriter();
        // Output stays redirected afterwards; text printed while building the scene is not
        // captured.
        Console.SetOut(output);
        foreach (var button in buttons)
            scene.Press(button);
        return output.ToString();
    }

    // A first launch: the permission prompt is answered a frame after Start.
    [Fact]
    public void CameraPlaysFirstDeviceOnBackground()
    {
        // The camera exists because the constructor's frame answered the prompt with a yes.
        var camera = Assert.IsType<WebCamTexture>(scene.background.mainTexture);
        Assert.Same(camera, scene.background.material.mainTexture);
        Assert.Equal(WebCamTexture.devices[0].name, camera.deviceName);
        Assert.Equal((320, 240, true), (camera.requestedWidth, camera.requestedHeight, camera.isPlaying));
    }

    [Fact]
    public void RefusedCameraIsNeverCreatedAndStopDoesNothing()
    {
        scene = new Scene(true);
        Press("StopWebCam");
        Assert.Null(scene.background.mainTexture);
    }

    [Fact]
    public void StopWebCamStopsTheCamera()
    {
        Press("StopWebCam");
        Assert.False(((WebCamTexture)scene.background.mainTexture).isPlaying);
    }

    [Fact]
    public void StartShowsLevelSelectWithFirstPreview()
    {
        Assert.StartsWith("LevelSelect | preview 1 | weapon - | laser - | power off", scene.Screen());
        Assert.True(scene.selectLevel.levelSelectContainer.activeSelf);
        Assert.False(scene.selectLevel.gameContainer.activeSelf);
    }

    [Fact]
    public void SwitchingWrapsAroundAtBothEnds()
    {
        Press("SwitchLeft");
        // Left from preview 1 wraps to 6, and right from 6 wraps back to 1.
        Assert.Contains("preview 6 |", scene.Screen());
        Press("SwitchRight");
        Assert.Contains("preview 1 |", scene.Screen());
        Press("SwitchRight");
        Assert.Contains("preview 2 |", scene.Screen());
    }

    [Fact]
    public void LoadLevelShowsTheChosenWeaponWithBlueLaserOff()
    {
        // Zeroing the static time scale first makes the check that LoadLevel sets it to 1
        // meaningful.
        Time.timeScale = 0;
        Press("SwitchRight", "LoadLevel");
        Assert.StartsWith("Game | preview 2 | weapon 2 | laser off blue | power off", scene.Screen());
        Assert.Equal((false, true, 1f), (scene.selectLevel.levelSelectContainer.activeSelf, scene.selectLevel.gameContainer.activeSelf, Time.timeScale));
        Press("CloseLevel", "LoadLevel3");
        Assert.Contains("| weapon 3 |", scene.Screen());
    }

    [Fact]
    public void ShootSwitchesTheLaserOnWithASoundAndOffWithout()
    {
        Press("LoadLevel1");
        // The first Shoot prints a laser sound, the second prints nothing and turns the laser off.
        Assert.StartsWith("sound: laser", Press("Shoot"));
        Assert.Contains("laser on blue | power on", scene.Screen());
        Assert.Equal("", Press("Shoot"));
        Assert.Contains("laser off blue | power off", scene.Screen());
    }

    [Fact]
    public void ColourChangesTheLaserAndSoundsOnlyWhileItIsOn()
    {
        Press("LoadLevel1");
        // Changing colour with the laser off is silent but still recolours it.
        Assert.Equal("", Press("SwitchColorRed"));
        Assert.Contains("laser off red", scene.Screen());
        Press("Shoot");
        Assert.StartsWith("sound: laser", Press("SwitchColorGreen"));
        Assert.Contains("laser on green", scene.Screen());
        Press("SwitchColorBlue");
        Assert.Contains("laser on blue", scene.Screen());
    }

    [Fact]
    public void CloseLevelResetsTheGunAndShowsAnAd()
    {
        Press("LoadLevel2", "SwitchColorRed", "Shoot");
        Assert.Contains("interstitial ad: " + GameSettings.interstitialAdUnitId, Press("CloseLevel"));
        Assert.StartsWith("LevelSelect | preview 1 | weapon - | laser off blue | power off | buttons Reverse Forward Forward", scene.Screen());
        Assert.Contains("interstitial ad:", Press("LoadLevel2", "CloseLevel"));
    }
}
