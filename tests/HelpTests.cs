/*
 * Tests the Help form built for a given GPU device ID: its SSE2 and vendor labels, its driver link
 * and its DxDiag report button. Controls are found by name with OptionsTests.Find, and link and
 * report results are read back from files. Modal steps are driven from Application.Idle.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using fenvaRia;
using Xunit;
using Help = fenvaRia.Help;

public class HelpTests
{
    static Help OpenHelp(string deviceId)
    {
        // The variable is set only while Help is built and is cleared in finally, so the ID never
        // leaks into another test, even when the constructor throws.
        Environment.SetEnvironmentVariable("STUB_DISPLAY_DEVICE_ID", deviceId);
        try { return new Help(Program.ReadLocale(), 1); }
        finally { Environment.SetEnvironmentVariable("STUB_DISPLAY_DEVICE_ID", null); }
    }

    [Fact]
    public void HelpShowsSse2OfThisProcessorAndTheGpuVendor()
    {
        // Splitting on spaces, tabs and newlines turns the flags line into whole words, so only an
        // exact "sse2" token counts, not one embedded in a longer flag.
        bool sse2 = File.ReadAllText("/proc/cpuinfo").Split(' ', '\t', '\n').Contains("sse2");
        foreach (var gpu in new[] {
            new { Id = "PCI\\VEN_10DE&DEV_1C03", Vendor = "NVIDIA", Color = Color.Green, Link = "Download the latest drivers" },
            new { Id = "PCI\\VEN_1002&DEV_67DF", Vendor = "ATI/AMD", Color = Color.Green, Link = "Download the latest drivers" },
            new { Id = "PCI\\VEN_8086&DEV_1912", Vendor = "NC", Color = Color.Orange, Link = "" } })
        {
            using (Help help = OpenHelp(gpu.Id))
            {
                Label sse2Check = OptionsTests.Find<Label>(help, "labelSSE2Check");
                Assert.Equal(sse2 ? "Yes" : "No", sse2Check.Text);
                Assert.Equal(sse2 ? Color.Green : Color.Red, sse2Check.ForeColor);
                Label check = OptionsTests.Find<Label>(help, "labelGPUCheck");
                Assert.Equal(gpu.Vendor, check.Text);
                Assert.Equal(gpu.Color, check.ForeColor);
                Assert.Equal(gpu.Link, OptionsTests.Find<LinkLabel>(help, "linkLabelGPUDriver").Text);
            }
        }
    }

    [Fact]
    public void DriverLinkOpensTheVendorsPage()
    {
        string log = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("STUB_BROWSER_LOG", log);
        try
        {
            // An unknown vendor has no page: the click opens nothing and throws nothing.
            foreach (string id in new[] { "PCI\\VEN_8086&DEV_1912", "PCI\\VEN_1002&DEV_67DF" })
            {
                using (Help help = OpenHelp(id))
                {
                    LinkLabel link = OptionsTests.Find<LinkLabel>(help, "linkLabelGPUDriver");
                    // LinkLabel has no PerformClick, so the protected OnLinkClicked is called
                    // through reflection to raise LinkClicked for its first link.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                }
            }
            // The page may be opened asynchronously, so the log is polled up to 100 times at 100
            // ms each (about 10 seconds) until something is written.
            for (int wait = 0; wait < 100 && new FileInfo(log).Length == 0; wait++)
            {
                Thread.Sleep(100);
            }
            // Exact equality after Trim also proves the unknown vendor's click wrote nothing,
            // because a second entry would make the text differ.
            Assert.Equal("http://support.amd.com/us/gpudownload/Pages/index.aspx", File.ReadAllText(log).Trim());
        }
        finally { Environment.SetEnvironmentVariable("STUB_BROWSER_LOG", null); }
    }

    [Fact]
    public void DxDiagWritesItsReportToTheChosenFile()
    {
        string report = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + " report.log");
        using (Help help = OpenHelp("PCI\\VEN_10DE&DEV_1C03"))
        {
            Button diag = OptionsTests.Find<Button>(help, "buttonDiag");
            bool? enabledInDialog = null;
            // diag.PerformClick blocks while a modal dialog is open, so this Idle handler drives
            // the dialog. It records the button's state, types the report path into the plain
            // ComboBox with empty text and clicks Save. The null check makes it act only once.
            EventHandler idle = (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != help);
                if (dialog != null && enabledInDialog == null)
                {
                    enabledInDialog = diag.Enabled;
                    dialog.Controls.OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.Text == "").Text = report;
                    dialog.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick();
                }
            };
            help.Show();
            Application.Idle += idle;
            try { diag.PerformClick(); }
            finally { Application.Idle -= idle; }
            Assert.False(enabledInDialog);
            Assert.True(diag.Enabled);
        }
        Assert.Contains("Display Device ID: PCI\\VEN_10DE&DEV_1C03", File.ReadAllText(report));
    }
}
