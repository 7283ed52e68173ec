/*
 * Tests through xUnit that generating writes a skin folder of three files and replaces its height
 * setting, that width presets move the preview, that typed and slid heights keep the controls and
 * generator in step, and that closing asks to quit. xUnit builds a new instance for each test, so
 * each test gets its own generator and input, joined as in the scene and aimed at a random
 * temporary folder that Dispose deletes.
 */
using System;
using System.IO;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, with the objects joined as the scene joins them.
/// </summary>
public class JobTests : IDisposable
{
    private readonly SkinGenerator generator = new SkinGenerator { example = new Image() };
    private readonly SlideInput input;
    /// <summary>
    /// The trailing slash is needed because paths below are joined by plain concatenation, as in
    /// folder + "DC_Foo/Settings.inc".
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";

    public JobTests()
    {
        input = new SlideInput
        {
            iField = new InputField(),
            slider = new Slider(),
            display = new Image(),
            generator = generator
        };
        generator.Folder = folder;
        // Settings() and the file checks expect this name to yield the folder DC_Foo.
        generator.SkinName = "Foo";
    }

    public void Dispose()
    {
        // Tests that never call Generate leave no folder, and Directory.Delete throws on a missing
        // one.
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
    }

    private string Settings()
    {
        return File.ReadAllText(folder + "DC_Foo/Settings.inc");
    }

    [Fact]
    public void GenerateWritesTheSkinFolderAndReplacesItsSettings()
    {
        // The desktop app reads a point as the decimal separator, whatever the machine's locale.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        generator.SetWidthChoice(2);
        generator.SetHeight(0.75f);
        generator.Generate();

        foreach (string name in new[] { "DC_Foo.ini", "Editor.ini", "Settings.inc" })
        {
            Assert.True(File.Exists(folder + "DC_Foo/" + name), name);
        }
        string settings = Settings();
        Assert.Contains("SkinWidth = (#scale# * #rightSize#)", settings);
        Assert.Contains("SkinHeight = (#areaH# *  0.75)", settings);

        // Generating again must overwrite the file, not append to it, so 0.75 must be gone.
        generator.SetHeight(0.25f);
        generator.Generate();
        settings = Settings();
        Assert.Contains("SkinHeight = (#areaH# *  0.25)", settings);
        Assert.DoesNotContain("0.75", settings);
    }

    [Fact]
    public void WidthPresetMovesThePreview()
    {
        generator.SetWidthChoice(0);
        Assert.Equal(-138f, generator.example.rectTransform.anchoredPosition.x);
        generator.SetWidthChoice(2);
        Assert.Equal(138f, generator.example.rectTransform.anchoredPosition.x);
    }

    [Fact]
    public void TypedOrSlidHeightKeepsTheControlsAndGeneratorInStep()
    {
        input.InputUpdated("0.3");
        Assert.Equal(0.3f, input.slider.value);
        // The field shows two decimals, so 0.3 becomes "0.30".
        Assert.Equal("0.30", input.iField.text);
        Assert.Equal(0.3f, input.display.fillAmount);
        generator.Generate();
        Assert.Contains("SkinHeight = (#areaH# *  0.3)", Settings());

        input.SliderUpdated(0.6f);
        Assert.Equal("0.60", input.iField.text);
    }

    [Fact]
    public void EmptyHeightFieldChangesNothing()
    {
        input.SliderUpdated(0.4f);
        // An empty entry must leave the earlier 0.4 in both field and generator.
        input.InputUpdated("");
        Assert.Equal("0.40", input.iField.text);
        generator.Generate();
        Assert.Contains("SkinHeight = (#areaH# *  0.4)", Settings());
    }

    [Fact]
    public void CloseAsksToQuit()
    {
        generator.Close();
        // QuitRequested is static, so it stays set for the rest of the process.
        Assert.True(Application.QuitRequested);
    }
}
