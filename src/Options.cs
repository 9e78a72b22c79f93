/*
 * Edits a key-value configuration file for display and rendering settings. The constructor lists
 * the 32-bit display modes Windows reports, reads the file line by line, and preselects the combo
 * box entries whose values match the values read. OK rewrites the file from the current selections
 * and adds the current language ID; Cancel closes without writing. The shadow and vegetation lists
 * map localized names to the numeric values stored in the file, and every visible text comes from
 * the shared LocaleManager.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace fenvaRia
{
    public partial class Options : System.Windows.Forms.Form
    {
        private LocaleManager m_localeManager;
        private int m_langIndex;
        /// <summary>
        /// Path that the constructor reads and that buttonOK_Click overwrites.
        /// </summary>
        private string confFile = "";

        /// <summary>
        /// The order matters: InitializeComponent creates the controls before they are bound, the
        /// shadow and vegetation lists are loaded before their values are selected, and
        /// loadLanguage runs last so its texts replace those applied from the resources.
        /// </summary>
        public Options(LocaleManager lm, int currentLanguageIndex, string _confFile)
        {
            m_localeManager = lm;
            m_langIndex = currentLanguageIndex;
            InitializeComponent();
            confFile = _confFile;

            // List the 32-bit display modes with default output scaling
            DEVMODE mode = new DEVMODE();
            BindingList<Resolution> resolutions = new BindingList<Resolution>();
            // EnumDisplaySettings fills the reused struct for each index and returns false past
            // the last mode, which ends the loop.
            for (int modeIndex = 0; user32.EnumDisplaySettings(null, modeIndex, ref mode); modeIndex++)
            {
                if (mode.dmBitsPerPel == 32 && mode.dmDisplayFixedOutput == 0)
                {
                    resolutions.Add(new Resolution(mode.dmPelsWidth, mode.dmPelsHeight, mode.dmDisplayFrequency));
                }
            }
            resolutionsBox.DisplayMember = "Name";
            resolutionsBox.DataSource = resolutions;

            // A key missing from the file leaves its value at 0. For example, with no width,
            // height and refresh lines, no mode matches, and the resolution box keeps the
            // selection made when it was bound.
            int width = 0;
            int height = 0;
            int refresh = 0;
            int shadowQuality = 0;
            float spawnRange = 0f;
            // A missing file makes ReadAllLines throw out of the constructor. Keys are found with
            // Contains, so a key may appear anywhere in a line.
            foreach (string line in File.ReadAllLines(confFile))
            {
                if (line.Contains("Engine.Device.Fullscreen"))
                {
                    // bool.Parse ignores case, so the lowercase "true" and "false" written by
                    // buttonOK_Click read back correctly.
                    checkBoxFullscreen.Checked = bool.Parse(readValue(line));
                }
                else if (line.Contains("Engine.Device.Width"))
                {
                    width = int.Parse(readValue(line));
                }
                else if (line.Contains("Engine.Device.Height"))
                {
                    height = int.Parse(readValue(line));
                }
                else if (line.Contains("Engine.Device.RefreshRate"))
                {
                    refresh = int.Parse(readValue(line));
                }
                else if (line.Contains("Engine.Renderer.ShadowQuality"))
                {
                    shadowQuality = int.Parse(readValue(line));
                }
                else if (line.Contains("Engine.Renderer.ActivateSSAO"))
                {
                    checkBoxShadow.Checked = bool.Parse(readValue(line));
                }
                else if (line.Contains("Engine.Renderer.GlobalSpawnRange"))
                {
                    // The invariant culture reads "1.500" as 1.5 whatever the user's locale,
                    // matching the dot written on save.
                    spawnRange = float.Parse(readValue(line), CultureInfo.InvariantCulture);
                }
            }

            // A mode is selected only when width, height and refresh all match; the first match
            // wins.
            for (int index = 0; index < resolutionsBox.Items.Count; index++)
            {
                Resolution resolution = (Resolution)resolutionsBox.Items[index];
                if (resolution.Width == width && resolution.Height == height && resolution.Refresh == refresh)
                {
                    resolutionsBox.SelectedItem = resolutionsBox.Items[index];
                    break;
                }
            }

            loadShadowBox();
            loadVegetationBox();

            for (int index = 0; index < shadowBox.Items.Count; index++)
            {
                if (((Pair<int>)shadowBox.Items[index]).Value == shadowQuality)
                {
                    shadowBox.SelectedItem = shadowBox.Items[index];
                    break;
                }
            }

            for (int index = 0; index < vegetationBox.Items.Count; index++)
            {
                // Exact float equality works here because 1 and 1.5 are exactly representable; for
                // example, "1.500" parses to 1.5f and selects the second entry.
                if (((Pair<float>)vegetationBox.Items[index]).Value == spawnRange)
                {
                    vegetationBox.SelectedItem = vegetationBox.Items[index];
                    break;
                }
            }

            loadLanguage();
        }

        // A line reads "Key = value;": take the text after '=' without the leading space and the ';'
        private static string readValue(string line)
        {
            // For example, "Engine.Device.Width = 1280;" splits into " 1280;", and Substring(1, 6
            // - 2) gives "1280". A line without '=' makes the index throw, and text after a second
            // '=' is dropped.
            string value = line.Split('=')[1];
            return value.Substring(1, value.Length - 2);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // File.Create replaces the whole file, so only the eight keys below are written and
            // any other lines the file held are gone.
            StreamWriter writer = new StreamWriter(File.Create(confFile));
            Resolution resolution = (Resolution)resolutionsBox.SelectedItem;
            // Booleans are lowercased to the form the file already uses.
            writer.WriteLine("Engine.Device.Fullscreen = " + checkBoxFullscreen.Checked.ToString().ToLower() + ";");
            writer.WriteLine("Engine.Device.Width = " + resolution.Width + ";");
            writer.WriteLine("Engine.Device.Height = " + resolution.Height + ";");
            writer.WriteLine("Engine.Device.RefreshRate = " + resolution.Refresh + ";");
            writer.WriteLine("Engine.Renderer.ShadowQuality = " + ((Pair<int>)shadowBox.SelectedItem).Value + ";");
            writer.WriteLine("Engine.Renderer.ActivateSSAO = " + checkBoxShadow.Checked.ToString().ToLower() + ";");
            // The language is written from the "Id" string of the current language; this form
            // never reads this key back.
            writer.WriteLine("Engine.Locale.LanguagePC = \"" + getLoca("Id") + "\";");
            // The value is formatted with three decimals, and Replace turns a comma from a locale
            // such as French into a dot; for example, 1.5 becomes "1,500" and then "1.500".
            writer.WriteLine("Engine.Renderer.GlobalSpawnRange = " + string.Format("{0:0.000}", ((Pair<float>)vegetationBox.SelectedItem).Value).Replace(",", ".") + ";");
            // Closing the writer flushes the lines to disk before the form closes.
            writer.Close();
            Close();
        }

        /// <summary>
        /// Shadow quality levels store the file values 0, 1, 3 and 6; any other value in the file
        /// matches no entry in the selection loop.
        /// </summary>
        private void loadShadowBox()
        {
            BindingList<Pair<int>> levels = new BindingList<Pair<int>>();
            levels.Add(new Pair<int>(0, getLoca("LVL_NONE"), null));
            levels.Add(new Pair<int>(1, getLoca("LVL_LOW"), null));
            levels.Add(new Pair<int>(3, getLoca("LVL_MEDIUM"), null));
            levels.Add(new Pair<int>(6, getLoca("LVL_HIGH"), null));
            shadowBox.DataSource = levels;
            shadowBox.DisplayMember = "Name";
        }

        /// <summary>
        /// Vegetation levels store spawn range multipliers 1 and 1.5, saved as "1.000" and "1.500".
        /// </summary>
        private void loadVegetationBox()
        {
            BindingList<Pair<float>> levels = new BindingList<Pair<float>>();
            levels.Add(new Pair<float>(1f, getLoca("LVL_NORMAL"), null));
            levels.Add(new Pair<float>(1.5f, getLoca("LVL_HIGH"), null));
            vegetationBox.DataSource = levels;
            vegetationBox.DisplayMember = "Name";
        }

        /// <summary>
        /// Closes without writing, so the file keeps its previous content.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void loadLanguage()
        {
            this.Text = getLoca("TITLE_OPTIONS");
            groupDisplay.Text = getLoca("LABEL_DISPLAY");
            labelFullscreen.Text = getLoca("LABEL_FULLSCREEN");
            labelResolution.Text = getLoca("LABEL_RESOLUTION");
            labelAdvancedShadows.Text = getLoca("LABEL_ADVANCEDSHADOWS");
            labelShadowQuality.Text = getLoca("LABEL_SHADOWQUALITY");
            labelVegetation.Text = getLoca("LABEL_VEGETATION");
            buttonCancel.Text = getLoca("BUTTON_CANCEL");
            buttonOK.Text = getLoca("BUTTON_OK");
        }

        /// <summary>
        /// Turns the text key into its index, then fetches the string for that index in the current
        /// language.
        /// </summary>
        private string getLoca(string key)
        {
            return m_localeManager.GetLoca(m_langIndex, m_localeManager.GetLocaIndex(key));
        }
    }
}
