/*
 * Writes a folder of three text configuration files for a skin, built from values set through the
 * UI. The two setters, SetWidthChoice and SetHeight store the name, target folder, width preset
 * and height fraction. Generate then creates the folder and writes the skin file, the editor file
 * and the settings file into it. MakeFolder must run first because it sets the directory field
 * that all three writers build their paths from. Only the settings file uses the chosen width and
 * height.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Globalization;

public class SkinGenerator : MonoBehaviour
{
    public Image example;
    
    private string skinName;
    public string SkinName
    {
        set
        {
            skinName = value;
        }
    }

    private string folder = "C:/Users/Sam Carter/Documents/Rainmeter/Skins/DarkClaws/";
    public string Folder
    {
        set
        {
            folder = value;
        }
    }

    /// <summary>
    /// Fraction of the area height written into the settings file; it stays 0.5 until SetHeight is
    /// called.
    /// </summary>
    private float height = 0.5f;

    /// <summary>
    /// widthChoice indexes this array when the settings file is written, so an index outside 0 to 2
    /// makes MakeSettingsFile throw.
    /// </summary>
    private string[] widths = new string[] { "#leftSize#", "#midSize#", "#rightSize#" };
    private int widthChoice;
    public void SetWidthChoice(int i)
    {
        widthChoice = i;
        // Moves the preview 138 units per choice: 0 gives x = -138, 1 gives 0, 2 gives 138.
        example.rectTransform.anchoredPosition = new Vector3(-138 + 138 * widthChoice, 0, 0);
    }

    public void SetHeight(float f)
    {
        height = f;
    }

    private string directory;
    /// <summary>
    /// Order matters: the writers depend on directory, and each file write replaces any existing
    /// file of the same name.
    /// </summary>
    public void Generate()
    {
        MakeFolder();
        MakeSkinFile();
        MakeEditorFile();
        MakeSettingsFile();
    }

    private void MakeFolder()
    {
        // folder is joined without a separator, so it must end with a slash; a name of "Clock"
        // gives a subfolder "DC_Clock". An existing folder is left in place.
        this.directory = folder + "DC_" + skinName;
        Directory.CreateDirectory(this.directory);
    }

    private void MakeSkinFile()
    {
        string name = "DC_" + this.skinName;
        // The skin file shares its folder's name, e.g. DC_Clock/DC_Clock.ini.
        string file = this.directory + "/" + name + ".ini";
        string[] contents = new string[]
        {
            "[Metadata]",
            "Name=Dark Claws",
            "Author=Sam",
            "",
            "[Rainmeter]",
            "Update=1000",
            "SkinWidth = #SkinWidth#",
            "SkinHeight = #SkinHeight#",
            "ContextTitle = Settings.inc",
            "ContextAction = [\"#Settings#\"]",
            "",
            "[Variables]",
            "@Include1 = #@#style.inc",
            "@Include2 = Settings.inc",
            "",
            "[MeterBG]",
            "Meter = Shape",
            "MeterStyle = styleBG",
            "",
            "[MeterSettings]",
            "Meter = Image",
            "MeterStyle = Settings",
            "X = (#SkinWidth# * 0.95)",
            "Y = (#SkinHeight# * 0.007)"
        };
        File.WriteAllLines(file, contents);
    }

    private void MakeEditorFile()
    {
        // Repeats the skin file's header and background, then adds a close button whose outline is
        // placed relative to the inside image and recolors it on hover and click.
        string file = this.directory + "/Editor.ini";
        string[] contents = new string[]
        {
            "[Metadata]",
            "Name=Dark Claws",
            "Author=Sam",
            "",
            "[Rainmeter]",
            "Update=1000",
            "SkinWidth = #SkinWidth#",
            "SkinHeight = #SkinHeight#",
            "ContextTitle = Settings.inc",
            "ContextAction = [\"#Settings#\"]",
            "",
            "[Variables]",
            "@Include1 = #@#style.inc",
            "@Include2 = Settings.inc",
            "",
            "[MeterBG]",
            "Meter = Shape",
            "MeterStyle = styleBG",
            "",
            "[MeterCloseInside]",
            "Meter = Image",
            "ImageName = \"#@#X Inside.png\"",
            "ImageTint = #bgColor#",
            "X = (#SkinWidth# * 0.907)",
            "Y = (#SkinHeight# * 0.01)",
            "W = (#SkinWidth# * 0.09)",
            "H = (#SkinHeight# * 0.20)",
            "DynamicVariables = 1",
            "",
            "[MeterCloseOutline]",
            "Meter = Image",
            "ImageName = \"#@#X Outline.png\"",
            "ImageTint = #olColor#",
            "X = r",
            "Y = r",
            "W = (#SkinWidth# * 0.09)",
            "H = (#SkinHeight# * 0.20)",
            "MouseOverAction=[!SetOption MeterCloseInside ImageTint #hlColor#]",
            "MouseLeaveAction=[!SetOption MeterCloseInside ImageTint #bgColor#]",
            "LeftMouseDownAction = [!SetOption MeterCloseInside ImageTint #clColor#]",
            "LeftMouseUpAction= [!ActivateConfig #CURRENTCONFIG# \"[MeasureConfig].ini\"]",
            "DynamicVariables = 1"
        };
        File.WriteAllLines(file, contents);
    }

    private void MakeSettingsFile()
    {
        string file = this.directory + "/Settings.inc";
        string[] contents = new string[]
        {
            "[Variables]",
            "@Include1 = #@#style.inc",
            "SkinWidth = (#scale# * " + widths[widthChoice] + ")",
            "SkinHeight = (#areaH# *  " + height.ToString(CultureInfo.InvariantCulture) + ")",
            "InputSize = (15 * #scale#)",
            "Settings = #CURRENTPATH#Settings.inc"
        };
        File.WriteAllLines(file, contents);
    }

    public void Close()
    {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }
}
