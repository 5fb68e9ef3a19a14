using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static menu StartMenu()
    {
        // The flags are static and PlayerPrefs keeps one dictionary for the whole process, so
        // without this reset values from earlier tests would carry over; blanking both keys lets
        // each test see Start fill them in.
        menu.isQuit = false;
        menu.isPlay = false;
        PlayerPrefs.SetString("MusicOn", "");
        PlayerPrefs.SetString("SoundOn", "");
        var script = new GameObject("menu").AddComponent<menu>();
        // Assigned before Start because the music test expects this object to be switched
        // inactive.
        script.MenuAudio = new GameObject("MenuAudio");
        script.Start();
        return script;
    }

    static string Frame(dynamic script, float x = -1, float y = -1, KeyCode? key = null)
    {
        // Any negative x means no click this frame, so the defaults of -1 give a frame with
        // neither a click nor a key.
        Input.click = x < 0 ? null : (x, y);
        Input.key = key;
        var screen = new StringWriter();
        // Output is captured per frame, so the returned text holds only what this Update and OnGUI
        // printed.
        Console.SetOut(screen);
        script.Update();
        script.OnGUI();
        return screen.ToString();
    }

    [Fact]
    public void StartSetsSettingsLoadsArtAndDrawsMenu()
    {
        var script = StartMenu();
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        // A stored value survives Start instead of being reset, and it makes the sound button draw
        // as texSoundOff in the frame below.
        PlayerPrefs.SetString("SoundOn", "False");
        script.Start();
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal("missionBtn1", script.missionBtn.hover.background.name);
        Assert.Equal("texTitle", script.texTitle.name);
        Assert.Equal("texture texTitle (120, 10, 560, 144)\nbutton musicOn (656, 360, 104, 62)\n"
            + "button texSoundOff (528, 360, 104, 62)\nbutton missionBtn (288, 230, 224, 82)\n"
            + "button texApp (40, 360, 104, 62)\nbutton texShare (168, 360, 104, 62)\n", Frame(script));
    }

    [Fact]
    public void MusicButtonTogglesMusicAndMenuAudio()
    {
        var script = StartMenu();
        Frame(script, 10, 10);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        // (700, 400) falls inside the music button, which spans 656 to 760 across and 360 to 422
        // down.
        Frame(script, 700, 400);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        var screen = Frame(script);
        Assert.Contains("MenuAudio inactive", screen);
        Assert.Contains("button musicOff (656, 360, 104, 62)", screen);
        Frame(script, 700, 400);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
    }

    [Fact]
    public void SoundButtonTogglesSound()
    {
        var script = StartMenu();
        Frame(script, 580, 400);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Contains("button texSoundOff (528, 360, 104, 62)", Frame(script));
        Frame(script, 580, 400);
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void PlayButtonLoadsFirstLevel()
    {
        // (400, 270) lands in missionBtn, which spans 288 to 512 across and 230 to 312 down.
        Assert.Contains("activity indicator Large\nactivity indicator started\nload level 1\n", Frame(StartMenu(), 400, 270));
        Assert.True(menu.isPlay);
    }

    [Fact]
    public void MoreAppsAndShareButtonsOpenStorePages()
    {
        var script = StartMenu();
        Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", Frame(script, 60, 400));
        Assert.Contains("open market://details?id=com.zenlania.modern.army.death.shooter", Frame(script, 200, 400));
    }

    [Fact]
    public void EscapeShowsQuitDialog()
    {
        var script = StartMenu();
        var screen = Frame(script, key: KeyCode.Escape);
        Assert.DoesNotContain("texTitle", screen);
        Assert.Contains("texture texQuit (200, 120, 440, 264)\nbutton exit (240, 288, 104, 62)\nbutton no (500, 288, 104, 62)", screen);
        // (520, 300) hits the no button, so the dialog closes without quitting.
        Frame(script, 520, 300);
        Assert.False(menu.isQuit);
        Frame(script, key: KeyCode.Escape);
        Frame(script, key: KeyCode.Escape);
        Assert.False(menu.isQuit);
        Frame(script, key: KeyCode.Escape);
        // (260, 300) hits exit, and that frame's printout includes a line reading quit.
        Assert.Contains("quit", Frame(script, 260, 300).Split('\n'));
    }

    [Fact]
    public void ShowAdButtonDrawsLabelWhenClicked()
    {
        var script = new GameObject("showAd").AddComponent<showAd>();
        script.Start();
        Assert.DoesNotContain("label", Frame(script));
        Assert.Contains("label click (0, 0, 100, 100)", Frame(script, 100, 100));
    }
}
