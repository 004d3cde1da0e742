using System;
using System.IO;
using Xunit;

// The programs write to the one Console, so the tests that capture it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class ConsoleOutput
{
    /// <summary>
    /// Runs a program's Main and returns what it printed, one string per line.
    /// </summary>
    public static string[] Of(Action main)
    {
        TextWriter original = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { main(); }
        finally { Console.SetOut(original); }
        return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
    }
}
