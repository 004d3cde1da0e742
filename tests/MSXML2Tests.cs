/*
 * Checks each of the six document classes: an added handler runs once per raise, each removal
 * undoes one add, and removing a handler that was never added changes nothing.
 */
using System;
using MSXML2;
using Xunit;

public class MSXML2Tests
{
    [Theory]
    [InlineData(typeof(DOMDocument))]
    [InlineData(typeof(DOMDocument26))]
    [InlineData(typeof(DOMDocument30))]
    [InlineData(typeof(FreeThreadedDOMDocument))]
    [InlineData(typeof(FreeThreadedDOMDocument26))]
    [InlineData(typeof(FreeThreadedDOMDocument30))]
    public void HandlersAreCalledOncePerAddUntilRemoved(Type documentClass)
    {
        // Each class must convert both to __DOMDocument, which raises the events, and to the event
        // interface, through which handlers are added and removed.
        __DOMDocument document = (__DOMDocument)Activator.CreateInstance(documentClass);
        XMLDOMDocumentEvents_Event events = (XMLDOMDocumentEvents_Event)document;
        int readyStateCalls = 0, dataCalls = 0;
        XMLDOMDocumentEvents_onreadystatechangeEventHandler readyState = delegate { readyStateCalls++; };
        XMLDOMDocumentEvents_ondataavailableEventHandler data = delegate { dataCalls++; };

        events.onreadystatechange += readyState;
        events.ondataavailable += data;
        document.RaiseOnReadyStateChange();
        Assert.Equal(1, readyStateCalls);
        // The two events share one helper list, yet each reaches only its own handlers.
        Assert.Equal(0, dataCalls);
        document.RaiseOnDataAvailable();
        Assert.Equal(1, readyStateCalls);
        Assert.Equal(1, dataCalls);

        // A handler never added matches no helper, so nothing is removed.
        events.onreadystatechange -= delegate { };
        events.ondataavailable -= delegate { };
        // Added twice and removed once, the handler is still advised once.
        events.onreadystatechange += readyState;
        events.onreadystatechange -= readyState;
        // After the extra add and one removal, readyState is still advised once, so each count
        // moves from 1 to 2.
        document.RaiseOnReadyStateChange();
        document.RaiseOnDataAvailable();
        Assert.Equal(2, readyStateCalls);
        Assert.Equal(2, dataCalls);

        // Removing the last copy of each handler leaves no sink to call, so both counts stay at 2.
        events.onreadystatechange -= readyState;
        events.ondataavailable -= data;
        document.RaiseOnReadyStateChange();
        document.RaiseOnDataAvailable();
        Assert.Equal(2, readyStateCalls);
        Assert.Equal(2, dataCalls);
    }
}
