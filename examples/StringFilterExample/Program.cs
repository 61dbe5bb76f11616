using System;
using System.IO;
using QuadeTia.StringFilter;

namespace StringFilterExample
{
    // Applies a RegexScript (saved with RegexScript.ToFile) to a text and prints the result.
    // Usage: StringFilterExample.exe <script.xml> [text or file]; without a text, reads stdin.
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: StringFilterExample.exe <script.xml> [text or file]");
                return 2;
            }
            RegexScript script = RegexScript.Load(args[0]);
            if (script == null)
            {
                Console.Error.WriteLine("Cannot load script: " + args[0]);
                return 1;
            }
            string input = args.Length < 2 ? Console.In.ReadToEnd()
                : File.Exists(args[1]) ? File.ReadAllText(args[1]) : args[1];
            Console.WriteLine(script.ApplyFilter(input));
            return 0;
        }
    }
}
