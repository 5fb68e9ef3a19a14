using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static menu StartMenu()
    {
        menu.isQuit = false;
        menu.isPlay = false;
        PlayerPrefs.SetString("MusicOn", "");
        PlayerPrefs.SetString("SoundOn", "");
        var script = new GameObject("menu").AddComponent<menu>();
        script.MenuAudio = new GameObject("MenuAudio");
        script.Start();
        return script;
    }

    static string Frame(dynamic script, float x = -1, float y = -1, KeyCode? key = null)
    {
        Input.click = x < 0 ? null : (x, y);
        Input.key = key;
        var screen = new StringWriter();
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
        PlayerPrefs.SetString("SoundOn", "False");
        script.Start();
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal("missionBtn1", script.missionBtn.hover.background.name);
        Assert.Equal("texTitle", script.texTitle.name);
        Assert.Equal("texture texTitle (120, 10, 560, 144)\nbutton musicOn (656, 360, 104, 62)\n"
            + "button texSoundOff (528, 360, 104, 62)\nbutton missionBtn (288, 230, 224, 82)\n"
            + "button texApp (40, 360, 104, 62)\nbutton texShare (168, 360, 104, 62)\n", Frame(script));
    }
}
