// Does the engine's part and no more: creates and joins the objects as the scene would, and hands
// each typed command to the handler that its control would call.
using System;
using UnityEngine;
using UnityEngine.UI;

SkinGenerator generator = new SkinGenerator { example = new Image() };
SlideInput input = new SlideInput
{
    iField = new InputField(),
    slider = new Slider(),
    display = new Image(),
    generator = generator
};

string line;
while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
{
    string[] parts = line.Trim().Split(' ', 2);
    string text = parts.Length > 1 ? parts[1] : "";
    try
    {
        switch (parts[0])
        {
            case "name": generator.SkinName = text; break;
            case "folder": generator.Folder = text; break;
            case "width": generator.SetWidthChoice(int.Parse(text)); break;
            case "height": input.InputUpdated(text); break;
            case "slider": input.SliderUpdated(float.Parse(text)); break;
            case "generate": generator.Generate(); break;
            case "close": generator.Close(); break;
            default: Console.WriteLine("Unknown command: " + line); continue;
        }
    }
    catch (Exception e)
    {
        // The engine logs what a handler throws and runs on.
        Console.WriteLine(e);
    }
    // What the screen would show.
    Console.WriteLine("preview x " + generator.example.rectTransform.anchoredPosition.x + ", slider " + input.slider.value
        + ", field " + input.iField.text + ", fill " + input.display.fillAmount);
}
