/*
 * Shows system checks and support tools for the running machine. The constructor asks Windows
 * whether the processor supports the SSE2 instruction set, reads the device ID of the primary
 * display adapter and takes a four-character vendor code from it. It then colours and labels the
 * results and, for two known vendor codes, attaches a driver page to the link label. The
 * diagnostic button runs dxdiag to save a text report to a file the user picks. All visible text
 * comes from the shared LocaleManager for the language index given at construction.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace fenvaRia
{
    public partial class Help : System.Windows.Forms.Form
    {
        private LocaleManager m_localeManager;
        private int m_langIndex;

        /// <summary>
        /// The locale fields are set first because getLoca is called later in this constructor.
        /// InitializeComponent must run before any control is touched, and loadLanguage runs last
        /// so its texts replace those applied from the form resources.
        /// </summary>
        public Help(LocaleManager lm, int currentLanguageIndex)
        {
            m_localeManager = lm;
            m_langIndex = currentLanguageIndex;
            InitializeComponent();

            // Passing this flag to IsProcessorFeaturePresent asks whether SSE2 is available; the
            // answer is shown as a localized yes in green or no in red.
            if (kernel32.IsProcessorFeaturePresent(kernel32.PF_XMMI64_INSTRUCTIONS_AVAILABLE))
            {
                labelSSE2Check.ForeColor = Color.Green;
                labelSSE2Check.Text = getLoca("YES");
            }
            else
            {
                labelSSE2Check.ForeColor = Color.Red;
                labelSSE2Check.Text = getLoca("NO");
            }

            // Device id looks like "PCI\VEN_xxxx&DEV_...", the vendor code starts at index 8
            string deviceId = getPrimaryDisplayDeviceId();
            // When getPrimaryDisplayDeviceId returns "" or an ID shorter than 12 characters,
            // vendorId is "" and the orange "NC" branch is taken.
            string vendorId = deviceId.Length >= 12 ? deviceId.Substring(8, 4) : "";
            if (vendorId == "10DE")
            {
                labelGPUCheck.ForeColor = Color.Green;
                labelGPUCheck.Text = "NVIDIA";
                // Links[0] is the label's single default link, and its LinkData is what the click
                // handler later opens.
                linkLabelGPUDriver.Links[0].LinkData = "http://www.nvidia.com/drivers";
                linkLabelGPUDriver.Text = getLoca("LABEL_GPUDRIVERS");
            }
            else if (vendorId == "1002")
            {
                labelGPUCheck.ForeColor = Color.Green;
                labelGPUCheck.Text = "ATI/AMD";
                linkLabelGPUDriver.Links[0].LinkData = "http://support.amd.com/us/gpudownload/Pages/index.aspx";
                linkLabelGPUDriver.Text = getLoca("LABEL_GPUDRIVERS");
            }
            else
            {
                labelGPUCheck.ForeColor = Color.Orange;
                labelGPUCheck.Text = "NC";
            }

            loadLanguage();
        }

        /// <summary>
        /// Walks the display adapters by index until EnumDisplayDevices returns false, then returns
        /// the DeviceID of the first adapter flagged as primary. If no adapter is primary, or a
        /// call throws (the exception is written to the console), it returns "".
        /// </summary>
        public string getPrimaryDisplayDeviceId()
        {
            DISPLAY_DEVICE device = new DISPLAY_DEVICE();
            device.cb = Marshal.SizeOf(device);
            try
            {
                uint deviceIndex = 0;
                while (user32.EnumDisplayDevices(null, deviceIndex, ref device, 0u))
                {
                    if ((device.StateFlags & DisplayDeviceStateFlags.PrimaryDevice) != 0)
                    {
                        return device.DeviceID;
                    }
                    // The same struct is reused by ref, so cb is set back to the struct size
                    // before each call, as the API expects.
                    device.cb = Marshal.SizeOf(device);
                    deviceIndex++;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return "";
        }

        private void linkLabelGPUDriver_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is set only in the NVIDIA and AMD branches of the constructor; other vendors
            // have no driver page to open.
            if (e.Link.LinkData != null)
            {
                Process.Start(e.Link.LinkData as string);
            }
        }

        /// <summary>
        /// The button stays disabled while the dialog is open and dxdiag runs, and WaitForExit
        /// blocks the UI thread until the report is finished. Cancelling the dialog or giving an
        /// empty name skips the run.
        /// </summary>
        private void buttonDiag_Click(object sender, EventArgs e)
        {
            buttonDiag.Enabled = false;
            saveDxDiagDialog.Filter = "log files (*.log)|*.log";
            if (saveDxDiagDialog.ShowDialog() == DialogResult.OK && saveDxDiagDialog.FileName.Length > 0)
            {
                // The chosen path is quoted so that a path with spaces stays a single argument
                // after /t.
                Process dxDiag = Process.Start("c:\\windows\\system32\\dxdiag.exe", "/t \"" + saveDxDiagDialog.FileName + "\"");
                dxDiag.WaitForExit();
            }
            buttonDiag.Enabled = true;
        }

        private void loadLanguage()
        {
            this.Text = getLoca("TITLE_HELP");
            buttonDiag.Text = getLoca("BUTTON_DXDIAG");
            groupRequired.Text = getLoca("LABEL_REQUIRED");
            labelSupport.Text = getLoca("LABEL_SUPPORT");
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
