// Stand-in for the Vista client Vwin.exe, which VWinMsg starts for an LA message.
// It only records the command line it was started with, one line a start, in Vwin.log beside it.
using System;
using System.IO;

namespace Vwin
{
    static class Program
    {
        static void Main(string[] args)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vwin.log"), string.Join(" ", args) + Environment.NewLine);
        }
    }
}
