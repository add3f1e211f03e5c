/*
 * Turns the utility form's settings controls into registry values, EEPROM writes and launched
 * helper programs, mostly through SetReg, and many handlers end by asking for a reboot. Display,
 * battery and COM-port handling branch on the CPU string GetCPU returns: "ATOM", "LX800" or
 * "R3600". The FTP account handlers keep the list view, the FTPAccountIdx counter and the
 * bRemoveItem flag in step with the user store behind the NTLM* calls. The COM-port save handler
 * picks a numbering mode and a start index, then RegComPortInfo or RegComPortInfo_R3600 writes
 * Prefix, Dll and Index into each of 28 serial-port subkeys. A timer polls battery levels and
 * blinks a warning by toggling one flag per battery.
 */
namespace XPAC_Utility
{
    using Microsoft.Win32;
    using PACNET;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class XPAC_Utility : Form
    {
        /// <summary>
        /// Writes the chosen resolution, refresh rate and colour depth into the display keys for
        /// the reported CPU. Each CPU string has its own key layout. Any other CPU string writes
        /// nothing, but the reboot message still appears.
        /// </summary>
        private void buttonDisplay_Click(object sender, EventArgs e)
        {
            // Only the R3600 branch uses this key. It writes through RegistryKey directly instead
            // of SetReg.
            RegistryKey key;
            string cpu = GetCPU();
            if (cpu == "ATOM")
            {
                SetReg("HKEY_LOCAL_MACHINE\\Drivers\\Display\\Intel\\ALL\\1\\General\\Width", XResolution);
                SetReg("HKEY_LOCAL_MACHINE\\Drivers\\Display\\Intel\\ALL\\1\\General\\Height", YResolution);
                // Refresh stays 0 when the combo index is outside 0 to 3, for example -1 with
                // nothing selected, and that 0 is still written below.
                uint value = 0;
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        value = 60;
                        break;
                    case 1:
                        value = 70;
                        break;
                    case 2:
                        value = 75;
                        break;
                    case 3:
                        value = 85;
                        break;
                }
                SetReg("HKEY_LOCAL_MACHINE\\Drivers\\Display\\Intel\\ALL\\1\\General\\Refresh", value);
                // When neither depth radio button is checked, the Depth value is left as it was.
                if (Display16Bit.Checked)
                {
                    SetReg("HKEY_LOCAL_MACHINE\\Drivers\\Display\\Intel\\ALL\\1\\General\\Depth", 16);
                }
                else if (Display32Bit.Checked)
                {
                    SetReg("HKEY_LOCAL_MACHINE\\Drivers\\Display\\Intel\\ALL\\1\\General\\Depth", 32);
                }
            }
            else if (cpu == "LX800")
            {
                string geodeResolution;

                // The value is Resolution, a space and a rate, so index 1 gives Resolution + "
                // 70". Index 3 and any unlisted index, including -1, fall to the default of 75.
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        geodeResolution = Resolution + " 60";
                        break;
                    case 1:
                        geodeResolution = Resolution + " 70";
                        break;
                    case 2:
                        geodeResolution = Resolution + " 75";
                        break;
                    default:
                        geodeResolution = Resolution + " 75";
                        break;
                }
                SetReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\Geode\\Resolution", geodeResolution, Resolution.Length);
            }
            else if (cpu == "R3600")
            {
                // The key is opened writable (second argument true), as the SetValue calls below
                // need.
                key = Registry.LocalMachine.OpenSubKey(@"Drivers\Display\RDC\ModeInfo", true);
                // Width and height are written with an explicit DWord kind.
                key.SetValue("ModeWidth", XResolution, RegistryValueKind.DWord);
                key.SetValue("ModeHeight", YResolution, RegistryValueKind.DWord);
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        break;

                    case 1:
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                }
                if (Display16Bit.Checked)
                {
                    // With no kind given, SetValue stores an int as a DWord, the same as the width
                    // and height above.
                    key.SetValue("ColorDepth", 16);
                }
                else if (Display32Bit.Checked)
                {
                    key.SetValue("ColorDepth", 32);
                }
                key.Close();
            }
            // The message is shown after every branch, including when the CPU string matched none
            // of them.
            MessageBox.Show("You must Reboot your XPAC to effect setting");
        }

        /// <summary>
        /// Returns the folder of the running executable. GetModuleFileName with a null module
        /// handle fills the 256-character buffer with the process's own path. The result is an
        /// empty string when the call copies no characters.
        /// </summary>
        public string getCurrDir()
        {
            string path = "";
            StringBuilder lpFileName = new StringBuilder(256);
            // A return above zero is the number of characters copied; zero means the call failed.
            if (GetModuleFileName(IntPtr.Zero, lpFileName, lpFileName.Capacity) > 0)
            {
                path = lpFileName.ToString();
            }
            else
            {
                return "";
            }
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// The helper is started from the same folder as this program. If getCurrDir returns "",
        /// the path becomes "\Configuration.exe" at the root.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Process.Start(getCurrDir() + @"\Configuration.exe", "");
        }

        /// <summary>
        /// Runs both when radioButton1 is checked and when it is unchecked. Only the branch for
        /// whichever button is now checked acts. The first branch enables menuItem3 and menuItem4
        /// only when EEPROM holds the two marker bytes those menu handlers write, then sets
        /// RegistryFlags to 1. The second branch always enables them and sets RegistryFlags to 2.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                byte[] buffer = new byte[User_PWD_len];
                // EEPROM access is switched on only around the read and switched off afterwards,
                // the same bracket the menu handlers use around their writes.
                Memory.EnableEEPROM(true);
                Memory.ReadMemory(0x238e1, buffer, 20, 1);
                // These are the same two bytes that menuItem3_Click and menuItem4_Click write at
                // address 0x238e1.
                if ((buffer[0] == 0x72) && (buffer[1] == 0x21))
                {
                    menuItem3.Enabled = true;
                    menuItem4.Enabled = true;
                }
                else
                {
                    menuItem3.Enabled = false;
                    menuItem4.Enabled = false;
                }
                Memory.EnableEEPROM(false);
                SetReg(@"HKEY_LOCAL_MACHINE\init\BootVars\RegistryFlags", 1);
            }
            if (radioButton2.Checked)
            {
                menuItem3.Enabled = true;
                menuItem4.Enabled = true;
                SetReg(@"HKEY_LOCAL_MACHINE\init\BootVars\RegistryFlags", 2);
            }
        }


        /// <summary>
        /// Saves the HKEY_LOCAL_MACHINE registry first. Then, only when the boot ProfileDir
        /// contains "Default", it writes the marker bytes that radioButton1_CheckedChanged checks
        /// for. It also writes two zero bytes with their ComputeHash result and deletes the user
        /// hive file.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            PAC_Reg.RegSave("HKEY_LOCAL_MACHINE");
            byte[] buffer = new byte[2];
            // Opened read-only, because the handler only reads ProfileDir.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"init\BootVars");
            string profileDir = (string)key.GetValue("ProfileDir");
            // The match is case-sensitive and can fall anywhere in the path.
            if (profileDir.IndexOf("Default") >= 0)
            {
                buffer[0] = 0x72;
                buffer[1] = 0x21;
                Memory.EnableEEPROM(true);
                Memory.WriteMemory(0x238e1, buffer, 2, 1);
                // The same buffer is reused, so the zeros must replace the marker after the marker
                // write and before ComputeHash runs. The hash is taken over these two zero bytes.
                buffer[0] = 0;
                buffer[1] = 0;
                byte[] hash = ComputeHash(buffer);
                Memory.WriteMemory(0x239f0, buffer, 2, 1);
                // Four bytes of the hash are written, starting three bytes after the zero pair.
                Memory.WriteMemory(0x239f3, hash, 4, 1);
                Memory.EnableEEPROM(false);
                // File.Delete does not throw when the file is already gone.
                File.Delete(@"\System_Disk\Documents and Settings\User\user.hv");
            }
            key.Close();
        }

        /// <summary>
        /// Asks about rebooting before doing anything, with No as the default button. The EEPROM
        /// writes and the file deletion below run whatever the answer is, exactly as in
        /// menuItem3_Click. Only the registry save and the watchdog call wait for Yes.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure to reboot this device ?", "Warning !", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
            byte[] buffer = new byte[2];
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"init\BootVars");
            string profileDir = (string)key.GetValue("ProfileDir");
            if (profileDir.IndexOf("Default") >= 0)
            {
                buffer[0] = 0x72;
                buffer[1] = 0x21;
                Memory.EnableEEPROM(true);
                Memory.WriteMemory(0x238e1, buffer, 2, 1);
                buffer[0] = 0;
                buffer[1] = 0;
                byte[] hash = ComputeHash(buffer);
                Memory.WriteMemory(0x239f0, buffer, 2, 1);
                Memory.WriteMemory(0x239f3, hash, 4, 1);
                Memory.EnableEEPROM(false);
                File.Delete(@"\System_Disk\Documents and Settings\User\user.hv");
            }
            key.Close();
            // On Yes, the registry is saved, the handler pauses three seconds, and then the
            // watchdog is enabled.
            if (result == DialogResult.Yes)
            {
                PAC_Reg.RegSave("HKEY_LOCAL_MACHINE");
                Thread.Sleep(3000);
                Sys.WDT.EnableWatchDog(0, 1);
            }
        }

        /// <summary>
        /// Saves HKEY_LOCAL_MACHINE with the same PAC_Reg.RegSave call the menu handlers use, then
        /// asks for a reboot.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            PAC_Reg.RegSave("HKEY_LOCAL_MACHINE");
            MessageBox.Show("Please reboot the system and the setting will take effect!");
        }

        private void FTP_DelUserFromUSRMGR(string username)
        {
        }

        /// <summary>
        /// Checks both FTP radio buttons by name, so it writes nothing while neither is checked.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFTPEnable.Checked)
            {
                SetReg("HKEY_LOCAL_MACHINE\\Comm\\FTPD\\IsEnabled", 1);
            }
            else if (radioButtonFTPDisable.Checked)
            {
                SetReg("HKEY_LOCAL_MACHINE\\Comm\\FTPD\\IsEnabled", 0);
            }
        }

        /// <summary>
        /// The anonymous-login value follows the same 1 or 0 pattern as IsEnabled above.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAnonymousEnable.Checked)
            {
                SetReg("HKEY_LOCAL_MACHINE\\Comm\\FTPD\\AllowAnonymous", 1);
            }
            else if (radioButtonAnonymousDisable.Checked)
            {
                SetReg("HKEY_LOCAL_MACHINE\\Comm\\FTPD\\AllowAnonymous", 0);
            }
        }

        /// <summary>
        /// Puts the folder the user chose into ctl.Text. An empty selected path becomes "\", the
        /// root. Cancelling leaves the text unchanged.
        /// </summary>
        private void FolderBrowserDialogFun(Control ctl)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (dialog.SelectedPath == "")
                {
                    ctl.Text = "\\";
                }
                else
                {
                    ctl.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Fills the FTP folder box, which button5_Click later writes to the registry.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialogFun(this.textBoxFTP);
        }

        /// <summary>
        /// Fills the HTTP folder box, which button4_Click later writes to the registry.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialogFun(this.textBoxHTTP);
        }

        /// <summary>
        /// Stores the FTP text box content as the FTP default directory. Nothing checks that the
        /// path exists.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            SetReg("HKEY_LOCAL_MACHINE\\Comm\\FTPD\\DefaultDir", textBoxFTP.Text, 0x80);
            MessageBox.Show("You must Reboot your XPAC to effect setting");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The "/" in the path is a subkey literally named "/" under VROOTS, and the box's text
            // becomes its Default value.
            SetReg("HKEY_LOCAL_MACHINE\\Comm\\HTTPD\\VROOTS\\/\\Default", textBoxHTTP.Text, 0x80);
            MessageBox.Show("You must Reboot your XPAC to effect setting");
        }

        /// <summary>
        /// Adds a user only when both the name and the password are non-empty and at most 20
        /// characters long. The length check runs first, so a 25-character name with an empty
        /// password gets the length message. The list row shows "****" instead of the password, and
        /// both fields are cleared after the add.
        /// </summary>
        private void btnFTPLogin_Add_Click(object sender, EventArgs e)
        {
            if ((this.txtFTPUsername.Text.Length > 20) || (this.txtFTPPassword.Text.Length > 20))
            {
                MessageBox.Show("The length of input characters must be less than " + 20.ToString());
            }
            else if ((this.txtFTPPassword.Text == "") || (this.txtFTPUsername.Text == ""))
            {
                MessageBox.Show("Either user name field or password field can't be null!");
            }
            else
            {
                // FTPAccountIdx counts the list rows. The tab handler resets it to that count and
                // the delete handler lowers it.
                this.FTPAccountIdx++;
                ListViewItem item = new ListViewItem(this.txtFTPUsername.Text);
                item.SubItems.Add("****");
                this.listViewFTP.Items.Add(item);
                NTLMSetUserInfo(this.txtFTPUsername.Text, this.txtFTPPassword.Text);
                txtFTPUsername.Text = "";
                txtFTPPassword.Text = "";
            }
        }

        /// <summary>
        /// Removes the row that has focus, not necessarily a selected row. bRemoveItem is set
        /// first, so the SelectedIndexChanged raised by the removal is absorbed instead of loading
        /// the removed name into the fields.
        /// </summary>
        private void btnFTPLogin_Del_Click(object sender, EventArgs e)
        {
            if (this.FTPAccountIdx != -1)
            {
                this.bRemoveItem = true;
                ListViewItem item = this.listViewFTP.FocusedItem;
                if (item != null)
                {
                    this.listViewFTP.Items.Remove(item);
                    // The user deleted is the one on the removed row.
                    NTLMDeleteUser(item.Text);
                    this.txtFTPUsername.Text = "";
                    this.txtFTPPassword.Text = "";
                    // Keeps FTPAccountIdx equal to the number of rows left.
                    this.FTPAccountIdx--;
                }
            }
        }

        /// <summary>
        /// Copies the selected user's name into the fields, with a "****" placeholder password.
        /// When the flag set by the delete handler is on, this event is skipped once and the flag
        /// is cleared.
        /// </summary>
        private void listViewFTP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.bRemoveItem)
                {
                    int index = 0;
                    // The loop leaves index at the last selected index. When nothing is selected,
                    // index stays 0 and the first row is shown. With an empty list the indexer
                    // throws, and the empty catch absorbs it.
                    foreach (int selected in this.listViewFTP.SelectedIndices)
                    {
                        index = selected;
                    }
                    this.txtFTPUsername.Text = this.listViewFTP.Items[index].Text;
                    this.txtFTPPassword.Text = "****";
                }
                else
                {
                    this.bRemoveItem = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each time the second tab (index 1) is shown, the list is rebuilt from the user store and
        /// FTPAccountIdx is reset to the number of users found.
        /// </summary>
        private void tabControl_subFTP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_subFTP.SelectedIndex == 1)
            {
                try
                {
                    listViewFTP.Items.Clear();
                }
                catch { }
                int index = 0;
                bool found = true;
                // A 100-character string serves as the buffer NTLMEnumUser fills. The same
                // instance is reused for every user.
                string pszUser = new string(' ', 100);
                FTPAccountIdx = 0;
                // Enumeration stops at the first index for which NTLMEnumUser returns false. With
                // three users, indexes 0, 1 and 2 succeed, index 3 fails, and FTPAccountIdx ends
                // at 3.
                while (found)
                {
                    // pcchUser is passed by ref, so it is reset to the buffer size before each
                    // call.
                    int pcchUser = 100;
                    found = NTLMEnumUser(index++, pszUser, ref pcchUser);
                    if (found)
                    {
                        ListViewItem item = new ListViewItem(pszUser + "\n");
                        item.SubItems.Add("****");
                        listViewFTP.Items.Add(item);
                        FTPAccountIdx++;
                    }
                }
            }
        }

        /// <summary>
        /// On ATOM and LX800, level 0 only turns the battery's box red, leaving the blinking text
        /// to timerBattery1_Tick. Level 1 turns it black and shows "OK". Other levels change
        /// nothing. On R3600, whatever BatteryNo is, only txtbBattery3 is updated, with "OK" or
        /// "Low Power".
        /// </summary>
        private void BatteryState(int BatteryNo)
        {
            string cpu = GetCPU();
            if ((cpu == "ATOM") || (cpu == "LX800"))
            {
                switch (Sys.GetBatteryLevel(BatteryNo))
                {
                    case 0:
                        if (BatteryNo == 1)
                        {
                            this.txtbBattery1.ForeColor = Color.Red;
                        }
                        else if (BatteryNo == 2)
                        {
                            this.txtbBattery2.ForeColor = Color.Red;
                        }
                        else if (BatteryNo == 3)
                        {
                            this.txtbBattery3.ForeColor = Color.Red;
                        }
                        break;

                    case 1:
                        // BatteryNo runs from 1 to 3, so the array slot is BatteryNo - 1.
                        this.strBatteryState[BatteryNo - 1] = "OK";
                        if (BatteryNo == 1)
                        {
                            this.txtbBattery1.ForeColor = Color.Black;
                            this.txtbBattery1.Text = this.strBatteryState[BatteryNo - 1];
                        }
                        else if (BatteryNo == 2)
                        {
                            this.txtbBattery2.ForeColor = Color.Black;
                            this.txtbBattery2.Text = this.strBatteryState[BatteryNo - 1];
                        }
                        else if (BatteryNo == 3)
                        {
                            this.txtbBattery3.ForeColor = Color.Black;
                            this.txtbBattery3.Text = this.strBatteryState[BatteryNo - 1];
                        }
                        break;
                }
            }
            else if (cpu == "R3600")
            {
                // The box is set black first, so a later red comes only from a reading other than
                // 1.
                this.txtbBattery3.ForeColor = Color.Black;
                if (Sys.GetBatteryLevel(BatteryNo) == 1)
                {
                    this.txtbBattery3.ForeColor = Color.Black;
                    this.txtbBattery3.Text = "OK";
                }
                else
                {
                    this.txtbBattery3.Text = "Low Power";
                    this.txtbBattery3.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Polls batteries 1 and 2 on each tick. A red box, set by BatteryState at level 0, toggles
        /// its flag each tick, so the warning text and an empty box alternate. One cycle takes two
        /// ticks. The box stays red until a level-1 reading turns it black.
        /// </summary>
        private void timerBattery1_Tick(object sender, EventArgs e)
        {
            this.BatteryState(1);
            this.BatteryState(2);
            if (this.txtbBattery1.ForeColor == Color.Red)
            {
                bShowBattery1 = !bShowBattery1;
                if (bShowBattery1)
                {
                    this.txtbBattery1.Text = "Need to change(low power)";
                }
                else
                {
                    this.txtbBattery1.Text = "";
                }
            }
            if (this.txtbBattery2.ForeColor == Color.Red)
            {
                bShowBattery2 = !bShowBattery2;
                if (bShowBattery2)
                {
                    this.txtbBattery2.Text = "Need to change(low power)";
                }
                else
                {
                    this.txtbBattery2.Text = "";
                }
            }
            // Battery 3 and the CPU temperature are read only when Sys.CPUtype is 2.
            if (Sys.CPUtype == 2)
            {
                this.BatteryState(3);
                if (this.txtbBattery3.ForeColor == Color.Red)
                {
                    bShowBattery3 = !bShowBattery3;
                    if (bShowBattery3)
                    {
                        this.txtbBattery3.Text = "Need to change(low power)";
                    }
                    else
                    {
                        this.txtbBattery3.Text = "";
                    }
                }
                this.textBox2.Text = pac_GetCPUTempureture().ToString() + " °C";
            }
        }

        /// <summary>
        /// Checking stores the auto-run program path under init\Launch78. Unchecking writes an
        /// empty string rather than removing the value.
        /// </summary>
        private void checkBoxAutorunCE_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxAutorunCE.Checked)
            {
                SetReg(@"HKEY_LOCAL_MACHINE\init\Launch78", @"\System_Disk\Tools\XPAC_Utility\Disk_AutoRun.exe", 0x80);
            }
            else
            {
                SetReg(@"HKEY_LOCAL_MACHINE\init\Launch78", "", 0x80);
            }
        }

        /// <summary>
        /// Started from this program's folder, like Configuration.exe in button1_Click.
        /// </summary>
        private void butFileServerSetting_Click(object sender, EventArgs e)
        {
            Process.Start(getCurrDir() + @"\Share_file_system_setting.exe", "");
        }

        /// <summary>
        /// Writes Prefix, Dll and Index into 28 subkeys under Drivers\BuiltOut: MSA1 to MSA8, MSB1
        /// to MSB8, MSC1 to MSC8 and MSD1 to MSD4. Mode 0 keeps each port's own prefix and number.
        /// Mode 1 numbers COM ports upward from the start index. Modes 2 and 3 use the module type
        /// to place ports with two counters: iStartIndex fills from the front, and num starts 27
        /// places later.
        /// </summary>
        private void RegComPortInfo(int iType, int iStartIndex)
        {
            string[] strArray = new string[] { "MSA", "MSB", "MSC", "MSD" };
            string subkey = @"Drivers\BuiltOut";
            RegistryKey key = Registry.LocalMachine.CreateSubKey(subkey);
            RegistryKey key2 = null;
            // Modes 1 and 3 raise a start below 6 to 6. Every other mode ignores the argument and
            // starts at 0.
            if ((iType == 3) || (iType == 1))
            {
                iStartIndex = (iStartIndex < 6) ? 6 : iStartIndex;
            }
            else
            {
                iStartIndex = 0;
            }
            // In mode 2 the start is 0, so num is 27, the last of the 28 positions. Counter / 8
            // picks the prefix and counter % 8 + 1 the index, so 27 gives MSD4 and 0 gives MSA1.
            int num = iStartIndex + 27;
            for (int i = 0; i < strArray.Length; i++)
            {
                for (int j = 1; j <= 8; j++)
                {
                    // MSD has only four ports, so j from 5 to 8 is skipped for it.
                    if ((strArray[i] != "MSD") || (j <= 4))
                    {
                        // The previous subkey is closed before the next is opened, so only one
                        // child key is open at a time.
                        if (key2 != null)
                        {
                            key2.Close();
                        }
                        key2 = key.CreateSubKey(strArray[i] + j.ToString());
                        if (iType == 0)
                        {
                            key2.SetValue("Prefix", strArray[i]);
                            key2.SetValue("Dll", strArray[i] + ".Dll");
                            key2.SetValue("Index", j, RegistryValueKind.DWord);
                        }
                        else if (iType == 2)
                        {
                            string lpModuleID = "";
                            // The slot is i * 2 + (j + 3) / 4, so ports 1 to 4 of a prefix use one
                            // module and ports 5 to 8 the next. For example, MSA1 to MSA4 use slot
                            // 1, MSB5 to MSB8 slot 4, and MSD1 to MSD4 slot 7.
                            int moduleType = Sys.GetModuleName((byte)((i * 2) + ((j + 3) / 4)), ref lpModuleID);
                            int portInModule = (j > 4) ? (j - 4) : j;
                            // Both target positions are computed before the switch, and the
                            // counter that is used is moved only after its values are written.
                            int num8 = iStartIndex / 8;
                            int num9 = (iStartIndex % 8) + 1;
                            int num10 = num / 8;
                            int num11 = (num % 8) + 1;
                            switch (moduleType)
                            {
                                case 0x90:
                                case 0x72:
                                    key2.SetValue("Prefix", strArray[num8]);
                                    key2.SetValue("Dll", strArray[num8] + ".Dll");
                                    key2.SetValue("Index", num9, RegistryValueKind.DWord);
                                    iStartIndex++;
                                    // continue leaves the switch and goes on to the next port, so
                                    // the writes below the switch run only for module types not
                                    // listed in it.
                                    continue;

                                case 0x8e:
                                case 0x70:
                                case 0xd5:
                                    // These module types split their ports. Ports 1 and 2 take the
                                    // next front position, and ports 3 and 4 take positions
                                    // counting down from the back.
                                    if (portInModule > 2)
                                    {
                                        key2.SetValue("Prefix", strArray[num10]);
                                        key2.SetValue("Dll", strArray[num10] + ".Dll");
                                        key2.SetValue("Index", num11, RegistryValueKind.DWord);
                                        num--;
                                    }
                                    else
                                    {
                                        key2.SetValue("Prefix", strArray[num8]);
                                        key2.SetValue("Dll", strArray[num8] + ".Dll");
                                        key2.SetValue("Index", num9, RegistryValueKind.DWord);
                                        iStartIndex++;
                                    }
                                    continue;

                                case 0xd3:
                                    // This type sends only its first port to the front; ports 2 to
                                    // 4 go to the back.
                                    if (portInModule > 1)
                                    {
                                        key2.SetValue("Prefix", strArray[num10]);
                                        key2.SetValue("Dll", strArray[num10] + ".Dll");
                                        key2.SetValue("Index", num11, RegistryValueKind.DWord);
                                        num--;
                                    }
                                    else
                                    {
                                        key2.SetValue("Prefix", strArray[num8]);
                                        key2.SetValue("Dll", strArray[num8] + ".Dll");
                                        key2.SetValue("Index", num9, RegistryValueKind.DWord);
                                        iStartIndex++;
                                    }
                                    continue;
                            }
                            // Any other module type puts all of its ports at the back, and num
                            // counts down.
                            key2.SetValue("Prefix", strArray[num10]);
                            key2.SetValue("Dll", strArray[num10] + ".Dll");
                            key2.SetValue("Index", num11, RegistryValueKind.DWord);
                            num--;
                        }
                        else if (iType == 1)
                        {
                            key2.SetValue("Prefix", "COM");
                            key2.SetValue("Dll", "COM.Dll");
                            // Plain sequential numbering: with start 6, MSA1 becomes COM6 and MSD4
                            // becomes COM33.
                            key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                        }
                        else
                        {
                            // Mode 3 uses the same module rules as mode 2 but writes COM numbers.
                            // Front ports count up from the start, and back ports count up from
                            // start + 27. For example, with start 6, front ports get COM6, COM7
                            // and so on, while back ports get COM33, COM34 and so on.
                            key2.SetValue("Prefix", "COM");
                            key2.SetValue("Dll", "COM.Dll");
                            string lpModuleID = "";
                            int moduleType = Sys.GetModuleName((byte)((i * 2) + ((j + 3) / 4)), ref lpModuleID);
                            int portInModule = (j > 4) ? (j - 4) : j;
                            switch (moduleType)
                            {
                                case 0x90:
                                case 0x72:
                                    key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                                    continue;

                                case 0x8e:
                                case 0x70:
                                case 0xd5:
                                    if (portInModule > 2)
                                    {
                                        // Unlike mode 2, num increases here, so back ports are
                                        // numbered upward.
                                        key2.SetValue("Index", num++, RegistryValueKind.DWord);
                                    }
                                    else
                                    {
                                        key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                                    }
                                    continue;

                                case 0xd3:
                                    if (portInModule > 1)
                                    {
                                        key2.SetValue("Index", num++, RegistryValueKind.DWord);
                                    }
                                    else
                                    {
                                        key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                                    }
                                    continue;
                            }
                            key2.SetValue("Index", num++, RegistryValueKind.DWord);
                        }
                    }
                }
            }
            // Each earlier subkey was closed before the next was created; key2 is the last one.
            key2.Close();
            key.Close();
        }

        /// <summary>
        /// Does the same numbering as RegComPortInfo, but for the R3600 key layout. Subkeys
        /// BPMSerialS1P0 to BPMSerialS7P3 live under Drivers\BuiltIn\PCI\Template, giving seven
        /// slots of four ports, 28 keys in all. Each slot is a module, so the module type is read
        /// per slot. COM modes use VPCOM16550.Dll.
        /// </summary>
        private void RegComPortInfo_R3600(int iType, int iStartIndex)
        {
            // There is one entry per slot, so two slots share each prefix except MSD.
            string[] strArray = new string[] { "MSA", "MSA", "MSB", "MSB", "MSC", "MSC", "MSD" };
            // Odd slots number their ports 1 to 4 and even slots 5 to 8, matching two modules per
            // prefix.
            int[,] numArray = new int[,] { { 1, 2, 3, 4 }, { 5, 6, 7, 8 }, { 1, 2, 3, 4 }, { 5, 6, 7, 8 }, { 1, 2, 3, 4 }, { 5, 6, 7, 8 }, { 1, 2, 3, 4 } };
            string subkey = @"Drivers\BuiltIn\PCI\Template";
            RegistryKey key = Registry.LocalMachine.CreateSubKey(subkey);
            RegistryKey key2 = null;
            // Modes 1 and 3 raise a start below 6 to 6; other modes start at 0.
            if ((iType == 3) || (iType == 1))
            {
                iStartIndex = (iStartIndex < 6) ? 6 : iStartIndex;
            }
            else
            {
                iStartIndex = 0;
            }
            int num = iStartIndex + 27;
            for (int i = 1; i <= 7; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (key2 != null)
                    {
                        key2.Close();
                    }
                    // Children are created from the machine root with the full path, for example
                    // slot 3, port 2 gives Template\BPMSerialS3P2.
                    key2 = Registry.LocalMachine.CreateSubKey(subkey + @"\BPMSerialS" + i.ToString() + "P" + j.ToString());
                    if (iType == 0)
                    {
                        key2.SetValue("Prefix", strArray[i - 1]);
                        key2.SetValue("Dll", strArray[i - 1] + ".Dll");
                        // For example, slot 4, port 0 gets prefix MSB with index 5.
                        key2.SetValue("Index", numArray[i - 1, j], RegistryValueKind.DWord);
                    }
                    else if (iType == 2)
                    {
                        string lpModuleID = "";
                        // The module type is read once per slot. Each of its 4 ports then takes a
                        // counter by its position within the module, as in RegComPortInfo.
                        int moduleType = Sys.GetModuleName((byte)i, ref lpModuleID);
                        // Port position within its own module, from 1 to 4.
                        int portInModule = j + 1;
                        // strArray holds one prefix a slot, so row r of a counter (counter / 8)
                        // is the entry 2 * r: MSA, MSB, MSC and MSD stand at 0, 2, 4 and 6.
                        int num8 = (iStartIndex / 8) * 2;
                        // With num at 27, num10 is 3 * 2 = 6, which is MSD, and num11 is 4, giving
                        // MSD4 as the first back position.
                        int num9 = (iStartIndex % 8) + 1;
                        int num10 = (num / 8) * 2;
                        int num11 = (num % 8) + 1;
                        switch (moduleType)
                        {
                            case 0x90:
                            case 0x72:
                                key2.SetValue("Prefix", strArray[num8]);
                                key2.SetValue("Dll", strArray[num8] + ".Dll");
                                key2.SetValue("Index", num9, RegistryValueKind.DWord);
                                iStartIndex++;
                                break;

                            case 0x8e:
                            case 0x70:
                            case 0xd5:
                                if (portInModule > 2)
                                {
                                    key2.SetValue("Prefix", strArray[num10]);
                                    key2.SetValue("Dll", strArray[num10] + ".Dll");
                                    key2.SetValue("Index", num11, RegistryValueKind.DWord);
                                    num--;
                                }
                                else
                                {
                                    key2.SetValue("Prefix", strArray[num8]);
                                    key2.SetValue("Dll", strArray[num8] + ".Dll");
                                    key2.SetValue("Index", num9, RegistryValueKind.DWord);
                                    iStartIndex++;
                                }
                                break;

                            case 0xd3:
                                if (portInModule > 1)
                                {
                                    key2.SetValue("Prefix", strArray[num10]);
                                    key2.SetValue("Dll", strArray[num10] + ".Dll");
                                    key2.SetValue("Index", num11, RegistryValueKind.DWord);
                                    num--;
                                }
                                else
                                {
                                    key2.SetValue("Prefix", strArray[num8]);
                                    key2.SetValue("Dll", strArray[num8] + ".Dll");
                                    key2.SetValue("Index", num9, RegistryValueKind.DWord);
                                    iStartIndex++;
                                }
                                break;

                            // Any other module type sends all four ports to the back, as in
                            // RegComPortInfo.
                            default:
                                key2.SetValue("Prefix", strArray[num10]);
                                key2.SetValue("Dll", strArray[num10] + ".Dll");
                                key2.SetValue("Index", num11, RegistryValueKind.DWord);
                                num--;
                                break;
                        }
                    }
                    else if (iType == 1)
                    {
                        key2.SetValue("Prefix", "COM");
                        // Unlike RegComPortInfo, the COM modes here name VPCOM16550.Dll.
                        key2.SetValue("Dll", "VPCOM16550.Dll");
                        key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                    }
                    else
                    {
                        key2.SetValue("Prefix", "COM");
                        key2.SetValue("Dll", "VPCOM16550.Dll");
                        string lpModuleID = "";
                        int moduleType = Sys.GetModuleName((byte)i, ref lpModuleID);
                        int portInModule = j + 1;
                        switch (moduleType)
                        {
                            case 0x90:
                            case 0x72:
                                key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                                break;

                            case 0x8e:
                            case 0x70:
                            case 0xd5:
                                if (portInModule > 2)
                                {
                                    key2.SetValue("Index", num++, RegistryValueKind.DWord);
                                }
                                else
                                {
                                    key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                                }
                                break;

                            case 0xd3:
                                if (portInModule > 1)
                                {
                                    key2.SetValue("Index", num++, RegistryValueKind.DWord);
                                }
                                else
                                {
                                    key2.SetValue("Index", iStartIndex++, RegistryValueKind.DWord);
                                }
                                break;

                            default:
                                key2.SetValue("Index", num++, RegistryValueKind.DWord);
                                break;
                        }
                    }
                }
            }
            key2.Close();
            key.Close();
        }

        /// <summary>
        /// Chooses the numbering mode from two radio buttons. COMx with sequential order gives 3,
        /// COMx alone gives 1, sequential order alone gives 2, and neither gives 0. The mode is
        /// passed to the writer for the current CPU and stored under LANNOTRA\COMPortMode.
        /// </summary>
        private void btn_ComSaveReg_Click(object sender, EventArgs e)
        {
            string cpu = GetCPU();
            if (this.rbtn_COMx.Checked)
            {
                // Empty or non-numeric text reads 0. Values below 6 are raised to 6, and the box
                // shows the corrected value.
                int.TryParse(this.txt_ComPortStartNum.Text, out int iStartIndex);
                if (iStartIndex < 6)
                {
                    iStartIndex = 6;
                    this.txt_ComPortStartNum.Text = (6).ToString();
                }
                // The chosen start and mode are stored under LANNOTRA. These values are separate
                // from the per-port keys written by RegComPortInfo.
                SetReg(@"HKEY_LOCAL_MACHINE\LANNOTRA\COMPortIndex", (uint)iStartIndex);
                // In the COMx branch the start index from the box is passed on to the writer.
                if (this.rbtn_SeqOrder.Checked)
                {
                    if (cpu == "R3600")
                    {
                        RegComPortInfo_R3600(3, iStartIndex);
                    }
                    else
                    {
                        RegComPortInfo(3, iStartIndex);
                    }
                    SetReg(@"HKEY_LOCAL_MACHINE\LANNOTRA\COMPortMode", 3);
                }
                else
                {
                    if (cpu == "R3600")
                    {
                        RegComPortInfo_R3600(1, iStartIndex);
                    }
                    else
                    {
                        RegComPortInfo(1, iStartIndex);
                    }
                    SetReg(@"HKEY_LOCAL_MACHINE\LANNOTRA\COMPortMode", 1);
                }
            }
            else
            {
                // This call runs before the per-CPU choice, so the BuiltOut keys get mode 2 even
                // on R3600. Mode 2 ignores the 6 and starts at 0. A later mode 0 call overwrites
                // these keys, and a later mode 2 call rewrites them the same way.
                RegComPortInfo(2, 6);
                if (this.rbtn_SeqOrder.Checked)
                {
                    if (cpu == "R3600")
                    {
                        RegComPortInfo_R3600(2, 0);
                    }
                    else
                    {
                        RegComPortInfo(2, 0);
                    }
                    SetReg(@"HKEY_LOCAL_MACHINE\LANNOTRA\COMPortMode", 2);
                }
                else
                {
                    if (cpu == "R3600")
                    {
                        RegComPortInfo_R3600(0, 0);
                    }
                    else
                    {
                        RegComPortInfo(0, 0);
                    }
                    SetReg(@"HKEY_LOCAL_MACHINE\LANNOTRA\COMPortMode", 0);
                }
            }
            // Like the other handlers, this one only writes settings and leaves the reboot to the
            // user.
            MessageBox.Show("You have to reboot the system for the setting.");
        }

        /// <summary>
        /// Reads the stored running mode. A value of 1 selects the rbtnBKCPWP button, and any other
        /// value selects rbtnBKCPXP.
        /// </summary>
        public void ReadBKCP()
        {
            uint runningMode = GetReg(@"HKEY_LOCAL_MACHINE\LANNOTRA\RunningMode");
            if (runningMode == 1)
            {
                this.rbtnBKCPWP.Checked = true;
            }
            else
            {
                this.rbtnBKCPXP.Checked = true;
            }
        }
    }
}
