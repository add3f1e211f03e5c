/*
 * Checks two things: that Program.Main opens a window showing the RunningMode from the registry,
 * and that the display button stores the chosen mode where each CPU keeps it. For the start test,
 * a timer finds the second XPAC_Utility window, reads its two mode radio buttons and closes it,
 * which lets Main return. The display test picks resolution, refresh and depth once, then saves
 * under ATOM, LX800 and R3600 and reads each CPU's registry values.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XPAC_Utility.Tests
{
    public class StartAndDisplayTests : FormTest
    {
        // Program.Main opens the main window with the running mode read from the registry.
        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void StartShowsRunningMode(int mode, bool wp)
        {
            // RunningMode 1 must check the WP button; 0 must check the XP button.
            SetReg("LANNOTRA", "RunningMode", mode);
            bool? shownWP = null;
            // Main blocks while its window is open, so only a timer running in that message loop
            // can inspect the window and close it.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form main in Application.OpenForms)
                {
                    // Skips the fixture's own Form, which is also open, and picks the window Main
                    // created.
                    if (main is XPAC_Utility && main != Form)
                    {
                        shownWP = ((RadioButton)typeof(XPAC_Utility).GetField("rbtnBKCPWP", Private).GetValue(main)).Checked;
                        Assert.Equal(!shownWP, ((RadioButton)typeof(XPAC_Utility).GetField("rbtnBKCPXP", Private).GetValue(main)).Checked);
                        main.Close();
                        break;
                    }
                }
            };
            closer.Start();
            // Returns only after the timer has closed the window. If the window is never found,
            // shownWP stays null and the last assert fails.
            typeof(XPAC_Utility).Assembly.EntryPoint.Invoke(null, null);
            closer.Dispose();
            Assert.Equal(wp, shownWP);
        }

        // Each CPU keeps the chosen resolution, refresh rate and depth in its own place.
        [Fact]
        public void DisplayWritesEachCpusSettings()
        {
            Get<ComboBox>("comboBoxResolution").SelectedItem = "1024x768";
            // Index 2 of this box is the refresh rate saved as 75.
            Get<ComboBox>("comboBox1").SelectedIndex = 2;
            Get<RadioButton>("Display32Bit").Checked = true;
            const string intel = @"Drivers\Display\Intel\ALL\1\General";

            SetReg("LANNOTRA", "CPU", "ATOM");
            Click("buttonDisplay");
            // ATOM stores width, height, refresh and depth as separate int values under the Intel
            // key.
            Assert.Equal(new object[] { 1024, 768, 75, 32 }, new[] { Reg(intel, "Width"), Reg(intel, "Height"), Reg(intel, "Refresh"), Reg(intel, "Depth") });

            SetReg("LANNOTRA", "CPU", "LX800");
            Click("buttonDisplay");
            // LX800 stores one string, the resolution followed by the refresh rate.
            Assert.Equal("1024x768 75", Reg(@"SOFTWARE\Geode", "Resolution"));

            SetReg("LANNOTRA", "CPU", "R3600");
            // Switching to 16 bits shows that R3600 takes the depth from the button chosen at the
            // time of the click; no refresh is checked for it.
            Get<RadioButton>("Display16Bit").Checked = true;
            Click("buttonDisplay");
            const string rdc = @"Drivers\Display\RDC\ModeInfo";
            Assert.Equal(new object[] { 1024, 768, 16 }, new[] { Reg(rdc, "ModeWidth"), Reg(rdc, "ModeHeight"), Reg(rdc, "ColorDepth") });

            // Each of the three saves shows one reboot notice.
            Assert.Equal(3, Messages.Count);
            Assert.All(Messages, m => Assert.Equal("You must Reboot your XPAC to effect setting", m));
        }
    }
}
