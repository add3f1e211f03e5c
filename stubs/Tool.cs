// Stand-in for Configuration.exe and Share_file_system_setting.exe, other programs of the
// device: built under both names, it says which one started.
class Tool
{
    static void Main()
    {
        System.Console.WriteLine(System.AppDomain.CurrentDomain.FriendlyName + " started");
    }
}
