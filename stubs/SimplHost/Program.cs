// The start (stand-in for the control processor): dotnet run --project stubs/SimplHost -- <MODULE> [NAME=value ...]
// Reads one input line at a time from standard input and prints every output the module drives.
using System;
using System.Linq;

namespace SimplHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0 || !ModuleHost.ModuleNames().Contains(args[0]))
            {
                Console.Error.WriteLine("usage: SimplHost <MODULE> [NAME=value | NAME[i]=value ...]; modules:");
                foreach (string name in ModuleHost.ModuleNames()) Console.Error.WriteLine("  " + name);
                return 1;
            }
            var gate = new object();
            ModuleHost host;
            try
            {
                host = new ModuleHost(args[0], args.Skip(1), line => { lock (gate) Console.WriteLine(line); });
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            string input;
            while ((input = Console.ReadLine()) != null)
            {
                if (input.Trim().Length == 0) continue;
                try { host.Send(input); }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
                {
                    Console.Error.WriteLine("error: " + e.Message);
                }
            }
            return 0;
        }
    }
}
