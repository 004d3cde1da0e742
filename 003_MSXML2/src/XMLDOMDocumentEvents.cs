namespace MSXML2
{
  
  /// <summary>
  /// Called when the document's readyState changes.
  /// </summary>
  public delegate void XMLDOMDocumentEvents_onreadystatechangeEventHandler();
  
  /// <summary>
  /// Called when more of the document's data has arrived.
  /// </summary>
  public delegate void XMLDOMDocumentEvents_ondataavailableEventHandler();
  
  /// <summary>
  /// The two events that every document class offers.
  /// </summary>
  public interface XMLDOMDocumentEvents_Event
  {
    event MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler onreadystatechange;
    event MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler ondataavailable;
  }
  
  /// <summary>
  /// The event interface that the document calls on each sink advised on its connection point.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("3efaa427-272f-11d2-836f-0000f87a7782")]
  public interface XMLDOMDocumentEvents
  {
    void ondataavailable();
    void onreadystatechange();
  }
  
  /// <summary>
  /// One sink per added handler: it holds the cookie it was advised under and the handler of the
  /// event it was added for, and passes each call on to that handler.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None )]
  public sealed class XMLDOMDocumentEvents_SinkHelper : MSXML2.XMLDOMDocumentEvents
  {
    public int m_dwCookie;
    public MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
    public MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler m_ondataavailableDelegate;

    public void ondataavailable()
    {
      if (this.m_ondataavailableDelegate != null)
        this.m_ondataavailableDelegate();
    }

    public void onreadystatechange()
    {
      if (this.m_onreadystatechangeDelegate != null)
        this.m_onreadystatechangeDelegate();
    }
  } // XMLDOMDocumentEvents_SinkHelper
  
} // MSXML2
