// Stand-in for the setup program that an update link hands out: it writes a line naming
// its own file to Kurulum.log beside it, and exits.
using System;
using System.IO;
using System.Reflection;

namespace Kurulum
{
    static class Program
    {
        static void Main()
        {
            string dosya = Assembly.GetEntryAssembly().Location;
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(dosya), "Kurulum.log"), Path.GetFileName(dosya) + Environment.NewLine);
        }
    }
}
