/*
 * Tests the start-up path and the Options form: which form Main opens in which language, how a
 * config file is read into controls and written back on OK, the locale fallback, and that a
 * malformed value throws. Config builds the configs as temporary files, and Start catches and
 * closes the forms that Main opens.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvaRia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Parallel runs are disabled for the whole assembly because these tests and HelpTests set
/// process-wide environment variables and share Application.OpenForms and Application.Idle.
/// </summary>
public class OptionsTests
{
    internal static T Find<T>(Form form, string name) where T : Control
    {
        // Searches all nested controls. A missing name throws IndexOutOfRangeException, and a
        // control of the wrong type throws InvalidCastException.
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// width is a string so a test can inject a non-numeric value. The file holds seven keys and no
    /// LanguagePC.
    /// </summary>
    static string Config(string width, string range)
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, new[] {
            "Engine.Device.Fullscreen = false;", "Engine.Device.Width = " + width + ";", "Engine.Device.Height = 720;",
            "Engine.Device.RefreshRate = 60;", "Engine.Renderer.ShadowQuality = 6;", "Engine.Renderer.ActivateSSAO = false;",
            "Engine.Renderer.GlobalSpawnRange = " + range + ";" });
        return path;
    }

    static void WithCulture(string name, Action action)
    {
        CultureInfo ui = CultureInfo.CurrentUICulture, formats = CultureInfo.CurrentCulture;
        // Both cultures are set: the UI culture picks the language column and the culture picks
        // number formatting. The finally block restores both even if an assertion fails.
        CultureInfo.CurrentUICulture = CultureInfo.CurrentCulture = new CultureInfo(name);
        try { action(); }
        finally { CultureInfo.CurrentUICulture = ui; CultureInfo.CurrentCulture = formats; }
    }

    // Runs the start in French and returns the form it opened with the texts of its buttons.
    static Tuple<Form, string> Start(params string[] args)
    {
        Form opened = null;
        string buttons = null;
        // Main blocks in Application.Run, so this Idle handler grabs the first open form once,
        // records the texts of its direct Button children and closes it, which ends Run.
        EventHandler idle = (sender, e) =>
        {
            if (opened == null && Application.OpenForms.Count > 0)
            {
                opened = Application.OpenForms[0];
                buttons = string.Join(",", opened.Controls.OfType<Button>().Select(button => button.Text));
                opened.Close();
            }
        };
        Application.Idle += idle;
        try { WithCulture("fr-FR", () => Program.Main(args)); }
        finally { Application.Idle -= idle; }
        return Tuple.Create(opened, buttons);
    }

    [Fact]
    public void StartOpensOptionsOrHelpInTheUsersLanguage()
    {
        Tuple<Form, string> options = Start(), help = Start("help");
        Assert.IsType<Options>(options.Item1);
        Assert.Equal("Annuler,OK", options.Item2);
        Assert.IsType<fenvaRia.Help>(help.Item1);
        Assert.Equal("Enregistrer un rapport DxDiag", help.Item2);
    }

    [Fact]
    public void OptionsListsThe32BitModesAndSelectsWhatTheFileHolds()
    {
        // Entries read as WxH@Hz:bits. The expected list keeps one entry per size and rate,
        // dropping the /1 duplicate and the 16-bit mode.
        Environment.SetEnvironmentVariable("STUB_DISPLAY_MODES", "1920x1080@60:32,1280x720@60:32,1280x720@60:32/1,800x600@60:16");
        try
        {
            using (Options options = new Options(Program.ReadLocale(), 1, Config("1280", "1.500")))
            {
                ComboBox resolutions = Find<ComboBox>(options, "resolutionsBox");
                Assert.Equal(new[] { "1920 x 1080 60Hz", "1280 x 720 60Hz" }, resolutions.Items.Cast<Resolution>().Select(r => r.Name));
                Assert.Equal("1280 x 720 60Hz", ((Resolution)resolutions.SelectedItem).Name);
                Assert.Equal(6, ((Pair<int>)Find<ComboBox>(options, "shadowBox").SelectedItem).Value);
                // A spawn range of 1.500 is expected to select the second vegetation entry.
                Assert.Equal(1, Find<ComboBox>(options, "vegetationBox").SelectedIndex);
                Assert.False(Find<CheckBox>(options, "checkBoxFullscreen").Checked);
                Assert.False(Find<CheckBox>(options, "checkBoxShadow").Checked);
            }
        }
        finally { Environment.SetEnvironmentVariable("STUB_DISPLAY_MODES", null); }
    }

    [Fact]
    public void OkWritesTheEightKeysAndCancelWritesNothing()
    {
        string path = Config("1280", "1.500");
        Options cancelled = new Options(Program.ReadLocale(), 1, path);
        cancelled.Show();
        // Changes made before Cancel must not reach the file, so ActivateSSAO still reads false
        // afterwards.
        Find<CheckBox>(cancelled, "checkBoxShadow").Checked = true;
        Find<Button>(cancelled, "buttonCancel").PerformClick();
        Assert.True(cancelled.IsDisposed);
        Assert.Contains("Engine.Renderer.ActivateSSAO = false;", File.ReadAllLines(path));

        // A comma decimal separator must still be written as '.'
        WithCulture("fr-FR", () =>
        {
            Options options = new Options(Program.ReadLocale(), 2, path);
            options.Show();
            Find<CheckBox>(options, "checkBoxFullscreen").Checked = true;
            Find<Button>(options, "buttonOK").PerformClick();
            Assert.True(options.IsDisposed);
        });
        // OK keeps the keys in order and sets Fullscreen. It adds LanguagePC from language index 2
        // ahead of GlobalSpawnRange, and writes 1.500 with a dot despite fr-FR.
        Assert.Equal(new[] {
            "Engine.Device.Fullscreen = true;", "Engine.Device.Width = 1280;", "Engine.Device.Height = 720;",
            "Engine.Device.RefreshRate = 60;", "Engine.Renderer.ShadowQuality = 6;", "Engine.Renderer.ActivateSSAO = false;",
            "Engine.Locale.LanguagePC = \"FR\";", "Engine.Renderer.GlobalSpawnRange = 1.500;" }, File.ReadAllLines(path));
    }

    [Fact]
    public void LanguageFallsBackToEnglishAndMissingKeysReadErr()
    {
        LocaleManager lm = Program.ReadLocale();
        WithCulture("fr-FR", () => Assert.Equal(2, Program.LanguageIndex(lm)));
        // German and Japanese fall back to index 1, which is the column GetLanguageIndex("EN")
        // returns.
        WithCulture("de-DE", () => Assert.Equal(1, Program.LanguageIndex(lm)));
        WithCulture("ja-JP", () => Assert.Equal(1, Program.LanguageIndex(lm)));
        Assert.Equal("ERR", lm.GetLoca(1, lm.GetLocaIndex("NO_SUCH_KEY")));
    }

    [Fact]
    public void MalformedValueThrows()
    {
        // A width of "wide" makes the constructor itself throw FormatException.
        Assert.Throws<FormatException>(() => new Options(Program.ReadLocale(), 1, Config("wide", "1.000")));
    }
}
