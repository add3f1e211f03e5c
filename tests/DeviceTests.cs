/*
 * Drives three parts of the form: the buttons that launch other tools, the FTP account list, and
 * the battery and temperature display. For the launch buttons, Main lets this test assembly run as
 * its own program under mono and click one named control. The test reads the output of that child
 * process to see which tool it started. The FTP tests add accounts, delete them and read the list
 * through the form's own controls. Battery tests set device variables, then fire the battery
 * timer's tick directly and read each box's text and colour.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XPAC_Utility.Tests
{
    public class DeviceTests : FormTest
    {
        // Run as its own .exe: clicks one control of the form.
        private static void Main(string[] args)
        {
            // args[0] is the name of a private control field. Building a DeviceTests shows a fresh
            // form through the FormTest constructor.
            new DeviceTests().Click(args[0]);
        }

        // The tools start from the folder of the running program.
        [Theory]
        [InlineData("button1", "Configuration.exe")]
        [InlineData("butFileServerSetting", "Share_file_system_setting.exe")]
        public void ToolStartsFromProgramFolder(string button, string tool)
        {
            // The quotes keep an assembly path that contains spaces as a single argument. The
            // button name follows as args[0] for Main.
            ProcessStartInfo run = new ProcessStartInfo("mono", "\"" + typeof(DeviceTests).Assembly.Location + "\" " + button);
            run.UseShellExecute = false;
            // ReadToEnd below returns only when the redirected output closes. The test passes only
            // if the started tool's line of the form "<name> started" reaches this stream.
            run.RedirectStandardOutput = true;
            using (Process child = Process.Start(run))
            {
                Assert.Contains(tool + " started", child.StandardOutput.ReadToEnd());
            }
        }

        /// <summary>
        /// Returns the user names shown in the FTP list and asserts that every password column is
        /// masked as "****".
        /// </summary>
        private string[] ListedUsers()
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabPageFTP");
            TabControl tabs = Get<TabControl>("tabControl_subFTP");
            // Setting index 0 and then 1 makes the sub-tab selection change even if index 1 was
            // already selected.
            tabs.SelectedIndex = 0;
            tabs.SelectedIndex = 1;
            ListView list = Get<ListView>("listViewFTP");
            Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.Equal("****", item.SubItems[1].Text));
            // The device writes each name into the list's buffer, ended by a NUL.
            return list.Items.Cast<ListViewItem>().Select(item => item.Text.Split('\0')[0]).ToArray();
        }

        /// <summary>
        /// The form's Add handler checks the input; refusals land in Messages through Click.
        /// </summary>
        private void Add(string user, string password)
        {
            Get<TextBox>("txtFTPUsername").Text = user;
            Get<TextBox>("txtFTPPassword").Text = password;
            Click("btnFTPLogin_Add");
        }

        // Accounts are listed, added, refused for bad input and deleted.
        [Fact]
        public void FtpAccountsAreListedAddedAndDeleted()
        {
            Assert.Empty(ListedUsers());
            Add("ann", "pw1");
            Add("ben", "pw2");
            // A 14-character name is accepted.
            Add("administrator1", "pw4");
            // An empty name is refused with the "can't be null" message.
            Add("", "pw3");
            // A password of 21 characters is refused with the length message, so the list keeps
            // three users in the order added.
            Add("carl", new string('x', 21));
            Assert.Equal(new[] { "ann", "ben", "administrator1" }, ListedUsers());
            Assert.Equal(new[] { "Either user name field or password field can't be null!", "The length of input characters must be less than 20" }, Messages);

            ListViewItem ben = Get<ListView>("listViewFTP").Items[1];
            // Focusing and selecting the row copies its buffer text, NUL included, into the name
            // box.
            ben.Focused = true;
            ben.Selected = true;
            Assert.StartsWith("ben\0", Get<TextBox>("txtFTPUsername").Text);
            Click("btnFTPLogin_Del");
            Assert.Equal(new[] { "ann", "administrator1" }, ListedUsers());

            // The focused row's user is deleted, though an Add has since emptied the name box.
            ListViewItem ann = Get<ListView>("listViewFTP").Items[0];
            ann.Focused = true;
            ann.Selected = true;
            // This Add succeeds and appends "dave". The Del after it still removes "ann", the
            // focused row, not the name just typed.
            Add("dave", "pw5");
            Click("btnFTPLogin_Del");
            Assert.Equal(new[] { "administrator1", "dave" }, ListedUsers());
        }

        private void Tick()
        {
            // Invokes the timer's protected OnTick so the Tick handler runs at once instead of
            // after the timer's interval.
            typeof(Timer).GetMethod("OnTick", Private).Invoke(Get<Timer>("timerBattery1"), new object[] { EventArgs.Empty });
        }

        private void AssertBattery(int number, string text, Color color)
        {
            TextBox box = Get<TextBox>("txtbBattery" + number);
            Assert.Equal(text, box.Text);
            Assert.Equal(color, box.ForeColor);
        }

        // OK in black, a blinking red low-power text, R3600's one box, CPUtype 2's third battery and temperature.
        [Fact]
        public void BatteriesAndTemperatureAreShown()
        {
            SetReg("LANNOTRA", "CPU", "ATOM");
            SetDevice("PACNET_CPUTYPE", "0");
            SetDevice("PACNET_BATTERY", "1,0,0");
            Tick();
            AssertBattery(1, "OK", Color.Black);
            AssertBattery(2, "Need to change(low power)", Color.Red);
            // Compares the third box with its own colour, so only the empty text is checked for
            // CPUtype 0.
            AssertBattery(3, "", Get<TextBox>("txtbBattery3").ForeColor);
            Tick();
            // The second tick blanks the low-power text while the colour stays red; the next tick
            // would show it again.
            AssertBattery(2, "", Color.Red);

            // CPUtype 2 adds a third battery reading and the temperature, shown as "52 °C".
            SetDevice("PACNET_CPUTYPE", "2");
            SetDevice("PACNET_BATTERY", "1,1,1");
            SetDevice("PACSDK_CPU_TEMPERATURE", "52");
            Tick();
            AssertBattery(2, "OK", Color.Black);
            AssertBattery(3, "OK", Color.Black);
            Assert.Equal("52 °C", Get<TextBox>("textBox2").Text);

            SetReg("LANNOTRA", "CPU", "R3600");
            SetDevice("PACNET_CPUTYPE", "0");
            SetDevice("PACNET_BATTERY", "0,0,1");
            Tick();
            AssertBattery(1, "OK", Color.Black);
            // On R3600 the values 0,0,1 give "OK" in box 1 and this CPU's own text "Low Power" in
            // box 3.
            AssertBattery(3, "Low Power", Color.Red);
        }
    }
}
