/*
 * Checks that saving the COM port settings gives each of the device's 28 serial ports a distinct
 * name for each combination of naming and order. Each case sets the module list and the CPU, picks
 * the two radio buttons, types a start number and clicks Save. Ports then reads back each port
 * key's Prefix, Index and Dll from the registry. The case compares those names with one of the
 * expected lists and checks that none repeats. It also checks the stored mode and the single
 * reboot message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XPAC_Utility.Tests
{
    public class ComPortTests : FormTest
    {
        // Slots 1..7: one module code of each kind of case, and one that no case names.
        private const string Modules = "0x90,0x8e,0xd3,0x55,0x90,0x90,0x90";
        /// <summary>
        /// Mode 0 names: the MSA, MSB and MSC rows of eight and MSD1..MSD4, 28 names in the order
        /// Ports lists the keys.
        /// </summary>
        private const string Own = "MSA1 MSA2 MSA3 MSA4 MSA5 MSA6 MSA7 MSA8 MSB1 MSB2 MSB3 MSB4 MSB5 MSB6 MSB7 MSB8 MSC1 MSC2 MSC3 MSC4 MSC5 MSC6 MSC7 MSC8 MSD1 MSD2 MSD3 MSD4";
        /// <summary>
        /// Mode 1 names: the same 28 ports numbered COM6..COM33 in listing order.
        /// </summary>
        private const string Com6 = "COM6 COM7 COM8 COM9 COM10 COM11 COM12 COM13 COM14 COM15 COM16 COM17 COM18 COM19 COM20 COM21 COM22 COM23 COM24 COM25 COM26 COM27 COM28 COM29 COM30 COM31 COM32 COM33";
        // Modes 2 and 3 on Modules: a port takes the low counter or the high one by its module's code.
        private const string MsByType = "MSA1 MSA2 MSA3 MSA4 MSA5 MSA6 MSD4 MSD3 MSA7 MSD2 MSD1 MSC8 MSC7 MSC6 MSC5 MSC4 MSA8 MSB1 MSB2 MSB3 MSB4 MSB5 MSB6 MSB7 MSB8 MSC1 MSC2 MSC3";
        /// <summary>
        /// Low-counter ports run from COM6 upward; the others take COM33, COM34 and so on, so
        /// numbers pass the 33 that mode 1 ends on.
        /// </summary>
        private const string ComByType = "COM6 COM7 COM8 COM9 COM10 COM11 COM33 COM34 COM12 COM35 COM36 COM37 COM38 COM39 COM40 COM41 COM13 COM14 COM15 COM16 COM17 COM18 COM19 COM20 COM21 COM22 COM23 COM24";

        // The Prefix and Index of each port key, in the order the device lists them.
        private static string[] Ports(string cpu, string comDll)
        {
            // Both branches yield 28 keys. R3600 gives 7 slots times ports 0..3, slot by slot, so
            // slot 2 port 1 is the sixth key. Other CPUs give MSA1..MSA8, MSB1..MSB8, MSC1..MSC8,
            // then MSD1..MSD4.
            IEnumerable<string> keys = cpu == "R3600"
                ? Enumerable.Range(1, 7).SelectMany(slot => Enumerable.Range(0, 4).Select(port => @"Drivers\BuiltIn\PCI\Template\BPMSerialS" + slot + "P" + port))
                : new[] { "MSA", "MSB", "MSC", "MSD" }.SelectMany(row => Enumerable.Range(1, row == "MSD" ? 4 : 8).Select(port => @"Drivers\BuiltOut\" + row + port));
            return keys.Select(key =>
            {
                string prefix = (string)Reg(key, "Prefix");
                // A COM port must use the CPU's COM driver given in comDll; any other prefix must
                // use its own driver, for example "MSA" with "MSA.Dll".
                Assert.Equal(prefix == "COM" ? comDll : prefix + ".Dll", Reg(key, "Dll"));
                // Joins prefix and index into the name compared, for example "COM" and 6 give
                // "COM6".
                return prefix + Reg(key, "Index");
            }).ToArray();
        }

        // Each of the four modes gives every port its own name; a start below 6, or none, becomes 6.
        [Theory]
        [InlineData("ATOM", false, false, "6", 0, Own)]
        [InlineData("ATOM", true, false, "3", 1, Com6)]
        [InlineData("ATOM", true, false, "", 1, Com6)]
        [InlineData("ATOM", false, true, "6", 2, MsByType)]
        [InlineData("ATOM", true, true, "6", 3, ComByType)]
        [InlineData("R3600", false, false, "6", 0, Own)]
        [InlineData("R3600", true, false, "3", 1, Com6)]
        [InlineData("R3600", false, true, "6", 2, MsByType)]
        [InlineData("R3600", true, true, "6", 3, ComByType)]
        public void SaveMapsEveryPortOnce(string cpu, bool comx, bool sequential, string start, int mode, string expected)
        {
            // One module code per slot, as the existing comment on Modules lists them.
            SetDevice("PACNET_MODULES", Modules);
            SetReg("LANNOTRA", "CPU", cpu);
            // With the line below, the four choices give the modes 0..3 of the cases: MSx default
            // 0, COMx default 1, MSx sequential 2, COMx sequential 3.
            Get<RadioButton>(comx ? "rbtn_COMx" : "rbtn_MSx").Checked = true;
            Get<RadioButton>(sequential ? "rbtn_SeqOrder" : "rbtn_DefaultOrder").Checked = true;
            Get<TextBox>("txt_ComPortStartNum").Text = start;
            Click("btn_ComSaveReg");
            // R3600 COM ports name VPCOM16550.Dll; other CPUs name COM.Dll.
            string[] ports = Ports(cpu, cpu == "R3600" ? "VPCOM16550.Dll" : "COM.Dll");
            Assert.Equal(expected.Split(' '), ports);
            // If the count of distinct names equals the count of ports, no two ports share a name.
            Assert.Equal(ports.Length, ports.Distinct().Count());
            Assert.Equal(mode, Reg("LANNOTRA", "COMPortMode"));
            // Only COM naming is checked for the corrected start: a typed "3" or "" must come back
            // as 6, both in the box and in COMPortIndex.
            if (comx)
            {
                Assert.Equal("6", Get<TextBox>("txt_ComPortStartNum").Text);
                Assert.Equal(6, Reg("LANNOTRA", "COMPortIndex"));
            }
            // Exactly one message box, the reboot notice; any other prompt fails the case.
            Assert.Equal(new[] { "You have to reboot the system for the setting." }, Messages);
        }
    }
}
