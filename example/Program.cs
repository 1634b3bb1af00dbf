using System;
using System.ComponentModel;
using System.IO;
using ArgumentWrappers;
using Database.Functions;
using RightFunctions;
using rm4HF0p2bpWAINscnh;
using VistaDB;

/// <summary>
/// Prints RIGHT(text, count) and REPLICATE(text, count).
/// Usage: dotnet run --project example -- text count [licence-key-file]
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        try
        {
            // The licence file is optional. When it is given, it is installed before any licensed
            // class is built, because building one without a licence throws LicenseException.
            if (args.Length > 2) LicenseState.SetLicenseText(File.ReadAllText(args[2]));
            SingleArgumentWrapper wrapper = new SingleArgumentWrapper();
            // RIGHT and REPLICATE read the same two operands: the text and the count parsed as an
            // int.
            ExpressionArgument operands = new ExpressionArgument(
                wrapper.WrapArgument(new ExpressionArgument(args[0])),
                wrapper.WrapArgument(new ExpressionArgument(int.Parse(args[1]))));
            Console.WriteLine("RIGHT: " + new RightStringFunction(operands).Value);
            Console.WriteLine("REPLICATE: " + new RepeatStringFunction(operands).Value);
            return 0;
        }
        catch (LicenseException e)
        {
            // A missing or refused licence prints its message and exits with 1.
            Console.WriteLine(e.Message);
            return 1;
        }
    }
}
