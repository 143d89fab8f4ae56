// Stand-in for the .NET Framework's ngen.exe (a Windows part): it compiles nothing, it says which assembly it
// was asked to install and fails when that assembly is not there.
using System;
using System.IO;

namespace Ngen
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2 || args[0] != "install" || !File.Exists(args[1]))
            {
                Console.Error.WriteLine("ngen: nema sklopa " + (args.Length > 1 ? args[1] : string.Empty));
                return 1;
            }
            Console.WriteLine("ngen install " + Path.GetFullPath(args[1]));
            return 0;
        }
    }
}
