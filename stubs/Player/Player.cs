// Stand-in for the Unity player: adds the named script to a new GameObject, calls Start, then runs one
// frame (Update, then OnGUI) at once and one for each line read: "click X Y", "key Escape" or an empty line.
using System;
using UnityEngine;

var type = typeof(menu).Assembly.GetType(args.Length > 0 ? args[0] : "menu");
var script = new GameObject(type.Name).AddComponent(type);
if (script is menu mainMenu)
    mainMenu.MenuAudio = new GameObject("MenuAudio");
void Call(string name) => type.GetMethod(name).Invoke(script, null);
Call("Start");
for (var line = ""; line != null && !Application.quitting; line = Console.ReadLine())
{
    var words = line.Split(' ');
    Input.key = words[0] == "key" ? Enum.Parse<KeyCode>(words[1]) : null;
    Input.click = words[0] == "click" ? (float.Parse(words[1]), float.Parse(words[2])) : null;
    Call("Update");
    // Once per frame here; Unity calls OnGUI repeatedly.
    Call("OnGUI");
}
