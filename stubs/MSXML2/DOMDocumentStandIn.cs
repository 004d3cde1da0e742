// STAND-IN: the COM document object that, on Windows, MSXML puts behind the MSXML2 document
// classes. These machines have neither COM nor MSXML, so this plain replacement gives the classes
// the connection-point container and the one XMLDOMDocumentEvents connection point they advise
// their sinks on, and public methods that raise the two events as the document does while it loads.
namespace MSXML2
{
  
  public class __DOMDocument : System.Runtime.InteropServices.UCOMIConnectionPointContainer, System.Runtime.InteropServices.UCOMIConnectionPoint
  {
    // CONNECT_E_NOCONNECTION: the object has no connection point for the asked interface.
    private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

    private System.Collections.Generic.SortedDictionary<int, MSXML2.XMLDOMDocumentEvents> m_sinks = new System.Collections.Generic.SortedDictionary<int, MSXML2.XMLDOMDocumentEvents>();
    private int m_lastCookie;

    public void FindConnectionPoint(ref System.Guid riid, out System.Runtime.InteropServices.UCOMIConnectionPoint ppCP)
    {
      if (riid != typeof(MSXML2.XMLDOMDocumentEvents).GUID)
        throw new System.Runtime.InteropServices.COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
      ppCP = this;
    }

    public void Advise(object pUnkSink, out int pdwCookie)
    {
      pdwCookie = ++this.m_lastCookie;
      this.m_sinks.Add(pdwCookie, (MSXML2.XMLDOMDocumentEvents) pUnkSink);
    }

    public void Unadvise(int dwCookie)
    {
      this.m_sinks.Remove(dwCookie);
    }

    /// <summary>
    /// Calls onreadystatechange on every advised sink, in the order they were advised.
    /// </summary>
    public void RaiseOnReadyStateChange()
    {
      foreach (MSXML2.XMLDOMDocumentEvents sink in new System.Collections.Generic.List<MSXML2.XMLDOMDocumentEvents>(this.m_sinks.Values))
        sink.onreadystatechange();
    }

    /// <summary>
    /// Calls ondataavailable on every advised sink, in the order they were advised.
    /// </summary>
    public void RaiseOnDataAvailable()
    {
      foreach (MSXML2.XMLDOMDocumentEvents sink in new System.Collections.Generic.List<MSXML2.XMLDOMDocumentEvents>(this.m_sinks.Values))
        sink.ondataavailable();
    }

    public void EnumConnectionPoints(out System.Runtime.InteropServices.UCOMIEnumConnectionPoints ppEnum) { throw new System.NotImplementedException(); }
    public void GetConnectionInterface(out System.Guid pIID) { pIID = typeof(MSXML2.XMLDOMDocumentEvents).GUID; }
    public void GetConnectionPointContainer(out System.Runtime.InteropServices.UCOMIConnectionPointContainer ppCPC) { ppCPC = this; }
    public void EnumConnections(out System.Runtime.InteropServices.UCOMIEnumConnections ppEnum) { throw new System.NotImplementedException(); }
  } // __DOMDocument
  
  public class __DOMDocument26 : MSXML2.__DOMDocument {}
  public class __DOMDocument30 : MSXML2.__DOMDocument {}
  public class __FreeThreadedDOMDocument : MSXML2.__DOMDocument {}
  public class __FreeThreadedDOMDocument26 : MSXML2.__DOMDocument {}
  public class __FreeThreadedDOMDocument30 : MSXML2.__DOMDocument {}
  
} // MSXML2
