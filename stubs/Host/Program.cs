// The host example (not the host's code): does the host's part for an add-in and no more.
//   Host.exe cad <add-in assembly> [documents...]
//   Host.exe pdm <vault folder> [files...]
using System;
using System.Linq;
using System.Windows.Forms;

namespace Host
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length >= 2 && args[0] == "cad") return CadHost.Run(args[1], args.Skip(2).ToArray());
            if (args.Length >= 2 && args[0] == "pdm") return PdmHost.Run(args[1], args.Skip(2).ToArray());
            Console.Error.WriteLine("usage: Host.exe cad <add-in assembly> [documents...] | pdm <vault folder> [files...]");
            return 2;
        }
    }
}
