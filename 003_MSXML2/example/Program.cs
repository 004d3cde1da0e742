/*
 * Attaches console-writing handlers to two document objects, raises both events on each, detaches
 * one handler and raises again. Each document keeps its own sinks, so only the first document's
 * output changes in the second round.
 */
using System;

/// <summary>
/// Adds handlers to both events of two document classes, raises the events through the COM
/// document stand-in, removes one handler and raises them again.
/// </summary>
public class Program
{
    public static void Main()
    {
        MSXML2.DOMDocument document = new MSXML2.DOMDocument();
        MSXML2.FreeThreadedDOMDocument30 freeThreaded = new MSXML2.FreeThreadedDOMDocument30();

        // Kept in a variable so that this same delegate can be removed below; the other three
        // handlers are never referenced again.
        MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler readyState = delegate { Console.WriteLine("  DOMDocument: onreadystatechange"); };
        document.onreadystatechange += readyState;
        document.ondataavailable += delegate { Console.WriteLine("  DOMDocument: ondataavailable"); };
        freeThreaded.onreadystatechange += delegate { Console.WriteLine("  FreeThreadedDOMDocument30: onreadystatechange"); };
        freeThreaded.ondataavailable += delegate { Console.WriteLine("  FreeThreadedDOMDocument30: ondataavailable"); };

        Console.WriteLine("Raising both events on both documents:");
        Raise(document);
        Raise(freeThreaded);

        // The second round prints three lines: DOMDocument's ondataavailable line and both
        // FreeThreadedDOMDocument30 lines.
        document.onreadystatechange -= readyState;
        Console.WriteLine("After removing the onreadystatechange handler of DOMDocument:");
        Raise(document);
        Raise(freeThreaded);
    }

    private static void Raise(MSXML2.__DOMDocument document)
    {
        document.RaiseOnReadyStateChange();
        document.RaiseOnDataAvailable();
    }
}
