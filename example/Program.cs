// The host, in the Unity player's place: loads "Titelscreen", runs a frame for each line of standard input
// (the words on it are the keys held), then prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Invariant culture makes floats print with a dot, as in "0.5", whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Add();
Engine.Load("Titelscreen");
string line;
while ((line = Console.ReadLine()) != null)
{
    // Each input line is one frame. An empty line is a frame with no keys held, and runs of spaces
    // give no empty key names.
    Engine.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
}

Console.WriteLine("scene " + Engine.scene);
foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
{
    var t = o.transform;
    var text = o.name + " " + Round(t.position.x) + " " + Round(t.position.y) + " " + Round(t.eulerAngles.z);
    if (t.parent != null)
    {
        text += " in " + t.parent.gameObject.name;
    }
    var canvas = o.GetComponent<Canvas>();
    if (canvas != null)
    {
        text += canvas.enabled ? " canvas shows" : " canvas hidden";
    }
    var image = o.GetComponent<UnityEngine.UI.Image>();
    if (image != null)
    {
        text += image.enabled ? " image shows" : " image hidden";
    }
    Console.WriteLine(text);
}

// Adding 0f turns -0 into 0, so a value such as -0.001 rounds and prints as 0, not -0.
static float Round(float value) => MathF.Round(value, 2) + 0f;
