// Stand-in for Microsoft's .NET Framework 4.7.1 web installer (a Windows part): it records the Release
// of 4.7.1 where the installer looks for it, and ends with 0 as a successful install does.
using Microsoft.Win32;

namespace DotNetInstaller
{
    internal static class Program
    {
        private static int Main()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                key.SetValue("Release", 461808);
            return 0;
        }
    }
}
