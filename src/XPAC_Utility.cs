namespace XPAC_Utility
{
    using Microsoft.Win32;
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public partial class XPAC_Utility : Form
    {
        // The EEPROM read in radioButton1_CheckedChanged fills this many bytes.
        private const int User_PWD_len = 20;
        private int FTPAccountIdx;
        private bool bRemoveItem;
        private string[] strBatteryState = new string[3];
        private bool bShowBattery1;
        private bool bShowBattery2;
        private bool bShowBattery3;

        public XPAC_Utility()
        {
            InitializeComponent();
            ReadBKCP();
        }

        // The chosen entry of the resolution list, such as "800x600", and its two numbers.
        private string Resolution
        {
            get { return comboBoxResolution.Text; }
        }

        private uint XResolution
        {
            get { return Convert.ToUInt32(Resolution.Split('x')[0]); }
        }

        private uint YResolution
        {
            get { return Convert.ToUInt32(Resolution.Split('x')[1]); }
        }

        // The path is "HKEY_LOCAL_MACHINE\<key>\<value name>": the key, created when missing, is
        // opened whole, as Mono's registry takes a key named "/" (Comm\HTTPD\VROOTS\/) only so.
        private static RegistryKey OpenReg(string path, out string name)
        {
            int first = path.IndexOf('\\');
            int last = path.LastIndexOf('\\');
            name = path.Substring(last + 1);
            return Registry.LocalMachine.CreateSubKey(path.Substring(first + 1, last - first - 1));
        }

        private void SetReg(string path, uint value)
        {
            string name;
            using (RegistryKey key = OpenReg(path, out name))
            {
                key.SetValue(name, (int)value, RegistryValueKind.DWord);
            }
        }

        // The size is the device's buffer size in characters; the whole string is stored.
        private void SetReg(string path, string value, int size)
        {
            string name;
            using (RegistryKey key = OpenReg(path, out name))
            {
                key.SetValue(name, value, RegistryValueKind.String);
            }
        }

        // A missing value reads 0.
        private uint GetReg(string path)
        {
            string name;
            using (RegistryKey key = OpenReg(path, out name))
            {
                return Convert.ToUInt32(key.GetValue(name, 0));
            }
        }

        // "ATOM", "LX800" or "R3600", as the device registry names its CPU.
        private string GetCPU()
        {
            return (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\LANNOTRA", "CPU", "");
        }

        // The first four bytes of the MD5 hash of data.
        private byte[] ComputeHash(byte[] data)
        {
            byte[] hash = new byte[4];
            using (MD5 md5 = MD5.Create())
            {
                Array.Copy(md5.ComputeHash(data), hash, 4);
            }
            return hash;
        }

        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        private static extern int GetModuleFileName(IntPtr hModule, StringBuilder lpFileName, int nSize);

        [DllImport("ntlmssp.dll", CharSet = CharSet.Unicode)]
        private static extern bool NTLMSetUserInfo(string pszUser, string pszPassword);

        [DllImport("ntlmssp.dll", CharSet = CharSet.Unicode)]
        private static extern bool NTLMDeleteUser(string pszUser);

        [DllImport("ntlmssp.dll", CharSet = CharSet.Unicode)]
        private static extern bool NTLMEnumUser(int dwIndex, string pszUser, ref int pcchUser);

        [DllImport("PACSDK.dll", CharSet = CharSet.Unicode)]
        private static extern int pac_GetCPUTempureture();
    }
}
