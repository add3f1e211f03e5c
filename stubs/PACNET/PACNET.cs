// Stand-in for PACNET, the device's own .NET library: only the members the form calls.
// The EEPROM is an array in memory; the device's state comes from environment variables:
// PACNET_CPUTYPE (int), PACNET_BATTERY (levels of batteries 1,2,3, e.g. "1,0,1") and
// PACNET_MODULES (module codes of slots 1..7, e.g. "0x90,0x8e,0xd3").
namespace PACNET
{
    using Microsoft.Win32;
    using System;

    public static class Memory
    {
        private static readonly byte[] eeprom = new byte[0x40000];
        private static bool enabled;

        public static void EnableEEPROM(bool enable)
        {
            enabled = enable;
        }

        public static void ReadMemory(uint address, byte[] data, int count, int type)
        {
            Array.Copy(eeprom, address, data, 0, count);
        }

        // Written only while EnableEEPROM(true) is in force.
        public static void WriteMemory(uint address, byte[] data, int count, int type)
        {
            if (enabled)
            {
                Array.Copy(data, 0, eeprom, address, count);
            }
        }
    }

    public static class PAC_Reg
    {
        // Only HKEY_LOCAL_MACHINE is saved by the form: its root key is flushed to disk.
        public static void RegSave(string root)
        {
            Registry.LocalMachine.Flush();
        }
    }

    public static class Sys
    {
        public static int CPUtype
        {
            get { return Convert.ToInt32(Environment.GetEnvironmentVariable("PACNET_CPUTYPE") ?? "0"); }
        }

        // Level of battery 1, 2 or 3; one that the variable does not list reads 0.
        public static int GetBatteryLevel(int batteryNo)
        {
            string level = Item("PACNET_BATTERY", batteryNo);
            return level == "" ? 0 : Convert.ToInt32(level);
        }

        // Module code of slot 1..7 and its text; an empty slot reads 0.
        public static int GetModuleName(byte slot, ref string moduleID)
        {
            moduleID = Item("PACNET_MODULES", slot);
            return moduleID == "" ? 0 : Convert.ToInt32(moduleID, 16);
        }

        private static string Item(string variable, int number)
        {
            string[] items = (Environment.GetEnvironmentVariable(variable) ?? "").Split(',');
            return number <= items.Length ? items[number - 1].Trim() : "";
        }

        public static class WDT
        {
            public static void EnableWatchDog(int mode, int seconds)
            {
                Console.WriteLine("Watchdog enabled: the device restarts now.");
            }
        }
    }
}
