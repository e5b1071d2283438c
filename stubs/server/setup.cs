// Stand-in for the product's installer (setup.exe), served by stubs/server/server.py.
using System.Reflection;
[assembly: AssemblyTitle("setup.exe stand-in")]
[assembly: AssemblyDescription("Stand-in for the product's installer, served by stubs/server/server.py; it installs nothing.")]
class Setup
{
    static void Main()
    {
        System.Console.WriteLine("setup.exe stand-in: the real installer is not available; nothing was installed.");
    }
}
