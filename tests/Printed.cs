using System;
using System.IO;

internal static class Printed
{
    /// <summary>
    /// What the action writes to standard output and standard error.
    /// </summary>
    public static string By(Action action)
    {
        TextWriter output = Console.Out;
        TextWriter error = Console.Error;
        var printed = new StringWriter();
        Console.SetOut(printed);
        Console.SetError(printed);

        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }

        return printed.ToString();
    }
}
