/*
 * Covers the registry mode buttons, the Save and Reboot menu items, the FTP switches, the folder
 * saving and the autorun box. Eeprom reads bytes from device memory through PACNET's Memory.
 * ClearMarker zeroes the two-byte marker at 0x238e1 and sets the profile folder, so each test
 * starts with a known marker and profile. The tests then compare registry values, EEPROM bytes and
 * the recorded message texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using PACNET;
using Xunit;

namespace XPAC_Utility.Tests
{
    public class SettingsTests : FormTest
    {
        private const string BootVars = @"init\BootVars";
        private const string Reboot = "Please reboot the system and the setting will take effect!";

        private static byte[] Eeprom(uint address, int count)
        {
            byte[] data = new byte[count];
            Memory.ReadMemory(address, data, count, 1);
            return data;
        }

        private static void ClearMarker(string profileDir)
        {
            Memory.EnableEEPROM(true);
            // The write sits between enabling and disabling the EEPROM, and leaves two zero bytes
            // at the marker.
            Memory.WriteMemory(0x238e1, new byte[2], 2, 1);
            Memory.EnableEEPROM(false);
            // Only the last folder differs between tests. A Save writes the marker for "Default"
            // and leaves it zero for "User".
            SetReg(BootVars, "ProfileDir", @"\System_Disk\Documents and Settings\" + profileDir);
        }

        private bool SaveAndRebootEnabled()
        {
            // The two items must always be enabled together; the test fails as soon as they
            // differ.
            Assert.Equal(Get<MenuItem>("menuItem3").Enabled, Get<MenuItem>("menuItem4").Enabled);
            return Get<MenuItem>("menuItem3").Enabled;
        }

        // Mode 2 enables Save and Reboot; mode 1 only once a Save has written the marker.
        [Fact]
        public void RegistryModeSetsFlagsAndMenu()
        {
            ClearMarker("Default");
            Click("radioButton2");
            Assert.Equal(2, Reg(BootVars, "RegistryFlags"));
            Assert.True(SaveAndRebootEnabled());
            // Mode 1 disables both items while the marker is zero.
            Click("radioButton1");
            Assert.Equal(1, Reg(BootVars, "RegistryFlags"));
            Assert.False(SaveAndRebootEnabled());
            Click("radioButton2");
            // Save writes the marker, so switching back to mode 1 now keeps the items enabled.
            Click("menuItem3");
            Click("radioButton1");
            Assert.True(SaveAndRebootEnabled());
            // The five clicks show four reboot notices in all.
            Assert.Equal(Enumerable.Repeat(Reboot, 4), Messages);
        }

        // The marker, the zeroed pair and its hash, and the user hive, only for a Default profile.
        [Fact]
        public void SaveWritesMarkerForDefaultProfileOnly()
        {
            const string hive = @"\System_Disk\Documents and Settings\User\user.hv";
            ClearMarker("User");
            // With a "User" profile, Save leaves the marker at zero.
            Click("menuItem3");
            Assert.Equal(new byte[2], Eeprom(0x238e1, 2));

            ClearMarker("Default");
            // The folder is created from the slash form of the path so that the hive file can be
            // written inside it.
            Directory.CreateDirectory(Path.GetDirectoryName(hive.Replace('\\', '/')));
            File.WriteAllText(hive, "");
            try
            {
                Click("menuItem3");
                // For a Default profile, Save removes the user hive.
                Assert.False(File.Exists(hive));
            }
            finally
            {
                // Deletes the whole folder tree in finally, so a failed assert leaves no files
                // behind.
                Directory.Delete("/System_Disk", true);
            }
            Assert.Equal(new byte[] { 0x72, 0x21 }, Eeprom(0x238e1, 2));
            Assert.Equal(new byte[2], Eeprom(0x239f0, 2));
            // The first four bytes of the MD5 of the two bytes checked above must be stored at
            // 0x239f3.
            Assert.Equal(MD5.Create().ComputeHash(new byte[2]).Take(4), Eeprom(0x239f3, 4));
        }

        // The marker is written whatever the answer; only Yes restarts the device.
        [Fact]
        public void RebootAsksFirst()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // The restart shows up only as console output, so standard output is captured.
            Console.SetOut(output);
            try
            {
                ClearMarker("Default");
                // Answering No still writes the marker but prints nothing.
                Click("menuItem4", DialogResult.No);
                Assert.Equal(new byte[] { 0x72, 0x21 }, Eeprom(0x238e1, 2));
                Assert.Equal("", output.ToString());
                Click("menuItem4", DialogResult.Yes);
                Assert.Contains("restarts", output.ToString());
            }
            finally
            {
                // Restored in finally, so later tests write to the real console even if an assert
                // fails.
                Console.SetOut(console);
            }
            // One confirmation per Reboot click, whatever the answer.
            Assert.Equal(Enumerable.Repeat("Are you sure to reboot this device ?", 2), Messages);
        }

        // FTP server and anonymous login on and off.
        [Fact]
        public void FtpSwitchesWriteTheirFlags()
        {
            Click("radioButtonFTPEnable");
            Click("radioButtonAnonymousDisable");
            // The flags are compared as boxed ints: FTP on is 1 and anonymous off is 0.
            Assert.Equal(new object[] { 1, 0 }, new[] { Reg(@"Comm\FTPD", "IsEnabled"), Reg(@"Comm\FTPD", "AllowAnonymous") });
            Click("radioButtonFTPDisable");
            Click("radioButtonAnonymousEnable");
            Assert.Equal(new object[] { 0, 1 }, new[] { Reg(@"Comm\FTPD", "IsEnabled"), Reg(@"Comm\FTPD", "AllowAnonymous") });
        }

        // The FTP and HTTP folders are saved, then the reboot prompt.
        [Fact]
        public void FoldersAreSaved()
        {
            Get<TextBox>("textBoxFTP").Text = @"\System_Disk\ftp";
            Get<TextBox>("textBoxHTTP").Text = @"\System_Disk\www";
            Click("button5");
            // Each of the two buttons shows its own reboot notice, so two texts are expected.
            Click("button4");
            Assert.Equal(@"\System_Disk\ftp", Reg(@"Comm\FTPD", "DefaultDir"));
            Assert.Equal(@"\System_Disk\www", Reg(@"Comm\HTTPD\VROOTS\/", "Default"));
            Assert.Equal(Enumerable.Repeat("You must Reboot your XPAC to effect setting", 2), Messages);
        }

        // Autorun on writes the launch path, off writes "".
        [Fact]
        public void AutorunSetsLaunchPath()
        {
            // A click toggles the box; the first click turns it on from the unchecked start and
            // the second turns it off again.
            Click("checkBoxAutorunCE");
            Assert.Equal(@"\System_Disk\Tools\XPAC_Utility\Disk_AutoRun.exe", Reg("init", "Launch78"));
            Click("checkBoxAutorunCE");
            Assert.Equal("", Reg("init", "Launch78"));
        }
    }
}
