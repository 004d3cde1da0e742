/*
 * Wraps six COM document classes so that managed code can subscribe to their onreadystatechange
 * and ondataavailable notifications through ordinary C# events. Each class repeats one scheme. The
 * constructor looks up the document's connection point for XMLDOMDocumentEvents and starts an
 * empty list of sink helpers. Every add accessor creates a fresh helper, advises it on that
 * connection point, saves the returned cookie in it and stores the handler. Every remove accessor
 * finds the first matching helper, drops it from the list and unadvises it by that cookie. Both
 * accessors use the connection point and the list, so neither works until the constructor has set
 * them.
 */
namespace MSXML2
{
  
  /// <summary>
 // The DOMDocument class is a coclass.
// GUID: {F6D90F11-9C73-11D3-B32E-00C04F990BB4}
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None )]
  [System.Runtime.InteropServices.GuidAttribute("f6d90f11-9c73-11d3-b32e-00c04f990bb4")]
  public class DOMDocument : MSXML2.__DOMDocument, MSXML2.XMLDOMDocumentEvents_Event
  {
    static DOMDocument() {}
    /// <summary>
    /// Runs the connection point lookup once per instance and keeps the result, so every later add
    /// and remove goes through the same connection point. If any step here throws, construction
    /// fails and no event accessor can be reached.
    /// </summary>
    public DOMDocument()
    {
      System.Runtime.InteropServices.UCOMIConnectionPoint cp = null;
      // The cast throws InvalidCastException when the object cannot be viewed as a connection
      // point container, so construction stops before any event state exists.
      System.Runtime.InteropServices.UCOMIConnectionPointContainer cpc = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) this;
      // The interface ID of XMLDOMDocumentEvents names the connection point that all listeners are
      // advised on. All six classes pass the same ID, so they share one notification scheme.
      System.Guid g = typeof(MSXML2.XMLDOMDocumentEvents).GUID;
      // Asks the container for the connection point that matches g. cp, set to null above,
      // receives it.
      cpc.FindConnectionPoint(ref g, out cp);
      this.m_XMLDOMDocumentEventsCP = cp;
      // Each entry is one sink helper for one subscription. Helpers for both events share this
      // list and are told apart by which delegate field is set.
      this.m_aXMLDOMDocumentEventsHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Sink helpers that are currently advised, in the order their handlers were added. Remove
    /// scans from the front, so the oldest matching subscription is dropped first.
    /// </summary>
    private System.Collections.ArrayList m_aXMLDOMDocumentEventsHelpers;
    /// <summary>
    /// Connection point found in the constructor. Advise and Unadvise both go through it, and the
    /// cookies it returns only mean something to it.
    /// </summary>
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_XMLDOMDocumentEventsCP;

    /// <summary>
    /// Each subscription gets its own helper and its own advise cookie instead of sharing one
    /// delegate chain, so one handler can be detached without touching the others.
    /// </summary>
    public virtual event MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler onreadystatechange 
    {
      add 
      {
        // A new helper on every add means nothing is reused. Adding the same handler twice advises
        // two helpers with two cookies.
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        // The cookie returned here is the only handle for disconnecting this helper later. That is
        // why it is saved on the helper before the helper is listed. If Advise throws, the lines
        // below never run, so the helper is not listed.
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        // Combining with the helper's still-null field yields value itself, so the field holds
        // exactly the handler passed in. A null value leaves the field null, and that helper stays
        // listed because no remove call can match it.
        sh.m_onreadystatechangeDelegate = (XMLDOMDocumentEvents_onreadystatechangeEventHandler)System.Delegate.Combine( sh.m_onreadystatechangeDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      // Worked example: adding h twice gives helpers A (cookie 1) and B (cookie 2). Removing h
      // matches A at index 0, unlists it, unadvises cookie 1 and stops, so B still delivers to h.
      // Removing a handler that was never added finds no match and does nothing.
      remove 
      {
        // The count is read once before the loop. This is only sound because the loop exits right
        // after its single RemoveAt.
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // Helpers created for ondataavailable leave this field null, so the null check skips
          // them. Delegate Equals compares target and method, so a new delegate built over the
          // same method and object still matches.
          if ((sh.m_onreadystatechangeDelegate != null) && sh.m_onreadystatechangeDelegate.Equals(value))
          {
            // The helper leaves the list and the break follows at once, so the cached count never
            // indexes past the shortened list.
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            // Unadvise takes the cookie saved at add time. It detaches only this helper and leaves
            // every other listed helper advised.
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Mirrors onreadystatechange but fills the helper's ondataavailable field. A subscription to
    /// one event therefore never matches a removal from the other, even when both use the same
    /// handler.
    /// </summary>
    public virtual event MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler ondataavailable 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        // The field starts null on the fresh helper, so after Combine it equals value.
        sh.m_ondataavailableDelegate = (XMLDOMDocumentEvents_ondataavailableEventHandler)System.Delegate.Combine( sh.m_ondataavailableDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // Helpers created for onreadystatechange have this field null and are passed over here.
          if ((sh.m_ondataavailableDelegate != null) && sh.m_ondataavailableDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Only tells the garbage collector to skip this object's finalizer. The helper list and any
    /// advised helpers are left as they are.
    /// </summary>
    public virtual void Dispose()
    {
      System.GC.SuppressFinalize(this);
    }
    
  } // DOMDocument
  
  
  
  
  /// <summary>
 // The DOMDocument26 class is a coclass.
// GUID: {F5078F1B-C551-11D3-89B9-0000F81FE221}
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None )]
  [System.Runtime.InteropServices.GuidAttribute("f5078f1b-c551-11d3-89b9-0000f81fe221")]
  public class DOMDocument26 : MSXML2.__DOMDocument26, MSXML2.XMLDOMDocumentEvents_Event
  {
    static DOMDocument26() {}
    /// <summary>
    /// Same setup as DOMDocument: one lookup with the event interface ID, then an empty helper list
    /// that both events use.
    /// </summary>
    public DOMDocument26()
    {
      System.Runtime.InteropServices.UCOMIConnectionPoint cp = null;
      System.Runtime.InteropServices.UCOMIConnectionPointContainer cpc = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) this;
      System.Guid g = typeof(MSXML2.XMLDOMDocumentEvents).GUID;
      cpc.FindConnectionPoint(ref g, out cp);
      this.m_XMLDOMDocumentEventsCP = cp;
      this.m_aXMLDOMDocumentEventsHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Holds one advised helper for each live subscription to either event of this instance. Each
    /// instance builds its own list in its constructor.
    /// </summary>
    private System.Collections.ArrayList m_aXMLDOMDocumentEventsHelpers;
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_XMLDOMDocumentEventsCP;

    public virtual event MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler onreadystatechange 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        // Advise hands back a new cookie for this helper alone. The cookie is saved on the helper
        // below, because remove needs it to disconnect exactly this helper.
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        sh.m_onreadystatechangeDelegate = (XMLDOMDocumentEvents_onreadystatechangeEventHandler)System.Delegate.Combine( sh.m_onreadystatechangeDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // Example: subscribing h to both events creates two helpers. Removing h here matches
          // only the helper whose onreadystatechange field holds h, since the other helper has
          // that field null.
          if ((sh.m_onreadystatechangeDelegate != null) && sh.m_onreadystatechangeDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            // Runs after RemoveAt and before the break, so at most one subscription is
            // disconnected per remove call.
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }

    public virtual event MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler ondataavailable 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        // value is combined into a field that is still null, so afterwards the field is value
        // itself.
        sh.m_ondataavailableDelegate = (XMLDOMDocumentEvents_ondataavailableEventHandler)System.Delegate.Combine( sh.m_ondataavailableDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // The first helper whose ondataavailable delegate equals value wins. Later duplicates
          // stay advised until further remove calls reach them.
          if ((sh.m_ondataavailableDelegate != null) && sh.m_ondataavailableDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Only suppresses finalization. It does not walk the helper list or call Unadvise.
    /// </summary>
    public virtual void Dispose()
    {
      System.GC.SuppressFinalize(this);
    }
    
  } // DOMDocument26
  
  
  
  
  /// <summary>
 // The DOMDocument30 class is a coclass.
// GUID: {F5078F32-C551-11D3-89B9-0000F81FE221}
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None )]
  [System.Runtime.InteropServices.GuidAttribute("f5078f32-c551-11d3-89b9-0000f81fe221")]
  public class DOMDocument30 : MSXML2.__DOMDocument30, MSXML2.XMLDOMDocumentEvents_Event
  {
    static DOMDocument30() {}
    /// <summary>
    /// The wiring matches the classes above. Only the Guid attribute and the base interface differ.
    /// </summary>
    public DOMDocument30()
    {
      System.Runtime.InteropServices.UCOMIConnectionPoint cp = null;
      System.Runtime.InteropServices.UCOMIConnectionPointContainer cpc = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) this;
      System.Guid g = typeof(MSXML2.XMLDOMDocumentEvents).GUID;
      cpc.FindConnectionPoint(ref g, out cp);
      this.m_XMLDOMDocumentEventsCP = cp;
      this.m_aXMLDOMDocumentEventsHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Grows by one on every add and shrinks by at most one on every remove.
    /// </summary>
    private System.Collections.ArrayList m_aXMLDOMDocumentEventsHelpers;
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_XMLDOMDocumentEventsCP;

    public virtual event MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler onreadystatechange 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        // The connection point stored by the constructor; a call here before the constructor had
        // set it could not succeed.
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        sh.m_onreadystatechangeDelegate = (XMLDOMDocumentEvents_onreadystatechangeEventHandler)System.Delegate.Combine( sh.m_onreadystatechangeDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        // With an empty list the loop body never runs, and remove returns without calling
        // Unadvise.
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          if ((sh.m_onreadystatechangeDelegate != null) && sh.m_onreadystatechangeDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }

    public virtual event MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler ondataavailable 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        // Holds the handler on its own; this helper never carries an onreadystatechange delegate.
        sh.m_ondataavailableDelegate = (XMLDOMDocumentEvents_ondataavailableEventHandler)System.Delegate.Combine( sh.m_ondataavailableDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // Match rule: the field must be non-null and equal to value under delegate equality.
          if ((sh.m_ondataavailableDelegate != null) && sh.m_ondataavailableDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Suppresses finalization only; connections stay advised until their handlers are removed
    /// through the events.
    /// </summary>
    public virtual void Dispose()
    {
      System.GC.SuppressFinalize(this);
    }
    
  } // DOMDocument30
  
  
  
  
  /// <summary>
 // The FreeThreadedDOMDocument class is a coclass.
// GUID: {F6D90F12-9C73-11D3-B32E-00C04F990BB4}
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None )]
  [System.Runtime.InteropServices.GuidAttribute("f6d90f12-9c73-11d3-b32e-00c04f990bb4")]
  public class FreeThreadedDOMDocument : MSXML2.__FreeThreadedDOMDocument, MSXML2.XMLDOMDocumentEvents_Event
  {
    static FreeThreadedDOMDocument() {}
    /// <summary>
    /// The event code matches DOMDocument line for line. Only the Guid and the base interface
    /// differ.
    /// </summary>
    public FreeThreadedDOMDocument()
    {
      System.Runtime.InteropServices.UCOMIConnectionPoint cp = null;
      System.Runtime.InteropServices.UCOMIConnectionPointContainer cpc = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) this;
      System.Guid g = typeof(MSXML2.XMLDOMDocumentEvents).GUID;
      cpc.FindConnectionPoint(ref g, out cp);
      this.m_XMLDOMDocumentEventsCP = cp;
      this.m_aXMLDOMDocumentEventsHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Same role as in the other classes: the per-instance record of which helper holds which
    /// cookie.
    /// </summary>
    private System.Collections.ArrayList m_aXMLDOMDocumentEventsHelpers;
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_XMLDOMDocumentEventsCP;

    public virtual event MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler onreadystatechange 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        // One Advise per add. The helper list length equals the number of add calls not yet undone
        // by a matching remove.
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        sh.m_onreadystatechangeDelegate = (XMLDOMDocumentEvents_onreadystatechangeEventHandler)System.Delegate.Combine( sh.m_onreadystatechangeDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // Stops at the first helper whose onreadystatechange field equals value. Any later
          // duplicate of the same handler stays connected.
          if ((sh.m_onreadystatechangeDelegate != null) && sh.m_onreadystatechangeDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }

    public virtual event MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler ondataavailable 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        // The handler lands in the ondataavailable field, and the other delegate field stays null.
        sh.m_ondataavailableDelegate = (XMLDOMDocumentEvents_ondataavailableEventHandler)System.Delegate.Combine( sh.m_ondataavailableDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          if ((sh.m_ondataavailableDelegate != null) && sh.m_ondataavailableDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            // The cookie stored at add time identifies this helper's connection to Unadvise.
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Only suppresses finalization; the helper list is not touched.
    /// </summary>
    public virtual void Dispose()
    {
      System.GC.SuppressFinalize(this);
    }
    
  } // FreeThreadedDOMDocument
  
  
  
  
  /// <summary>
 // The FreeThreadedDOMDocument26 class is a coclass.
// GUID: {F5078F1C-C551-11D3-89B9-0000F81FE221}
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None )]
  [System.Runtime.InteropServices.GuidAttribute("f5078f1c-c551-11d3-89b9-0000f81fe221")]
  public class FreeThreadedDOMDocument26 : MSXML2.__FreeThreadedDOMDocument26, MSXML2.XMLDOMDocumentEvents_Event
  {
    static FreeThreadedDOMDocument26() {}
    /// <summary>
    /// Same constructor steps as the other classes: find the connection point for the shared event
    /// interface, then create an empty list.
    /// </summary>
    public FreeThreadedDOMDocument26()
    {
      System.Runtime.InteropServices.UCOMIConnectionPoint cp = null;
      System.Runtime.InteropServices.UCOMIConnectionPointContainer cpc = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) this;
      System.Guid g = typeof(MSXML2.XMLDOMDocumentEvents).GUID;
      cpc.FindConnectionPoint(ref g, out cp);
      this.m_XMLDOMDocumentEventsCP = cp;
      this.m_aXMLDOMDocumentEventsHelpers = new System.Collections.ArrayList();
    }

    private System.Collections.ArrayList m_aXMLDOMDocumentEventsHelpers;
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_XMLDOMDocumentEventsCP;

    public virtual event MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler onreadystatechange 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        // Saving the cookie on the helper keeps subscription and cookie together, so remove needs
        // no separate lookup table.
        sh.m_dwCookie = iCookie;
        sh.m_onreadystatechangeDelegate = (XMLDOMDocumentEvents_onreadystatechangeEventHandler)System.Delegate.Combine( sh.m_onreadystatechangeDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // Equality is checked only on helpers whose onreadystatechange field is set; the null
          // check avoids calling Equals on a null field.
          if ((sh.m_onreadystatechangeDelegate != null) && sh.m_onreadystatechangeDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }

    public virtual event MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler ondataavailable 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        // Adding the same handler twice yields two listed helpers, each holding value in this
        // field.
        sh.m_ondataavailableDelegate = (XMLDOMDocumentEvents_ondataavailableEventHandler)System.Delegate.Combine( sh.m_ondataavailableDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          if ((sh.m_ondataavailableDelegate != null) && sh.m_ondataavailableDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Finalization is suppressed; nothing else is released here.
    /// </summary>
    public virtual void Dispose()
    {
      System.GC.SuppressFinalize(this);
    }
    
  } // FreeThreadedDOMDocument26
  
  
  
  
  /// <summary>
 // The FreeThreadedDOMDocument30 class is a coclass.
// GUID: {F5078F33-C551-11D3-89B9-0000F81FE221}
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None )]
  [System.Runtime.InteropServices.GuidAttribute("f5078f33-c551-11d3-89b9-0000f81fe221")]
  public class FreeThreadedDOMDocument30 : MSXML2.__FreeThreadedDOMDocument30, MSXML2.XMLDOMDocumentEvents_Event
  {
    static FreeThreadedDOMDocument30() {}
    /// <summary>
    /// Same wiring: the connection point for XMLDOMDocumentEvents is looked up once and a fresh
    /// helper list is started.
    /// </summary>
    public FreeThreadedDOMDocument30()
    {
      System.Runtime.InteropServices.UCOMIConnectionPoint cp = null;
      System.Runtime.InteropServices.UCOMIConnectionPointContainer cpc = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) this;
      System.Guid g = typeof(MSXML2.XMLDOMDocumentEvents).GUID;
      cpc.FindConnectionPoint(ref g, out cp);
      this.m_XMLDOMDocumentEventsCP = cp;
      this.m_aXMLDOMDocumentEventsHelpers = new System.Collections.ArrayList();
    }

    private System.Collections.ArrayList m_aXMLDOMDocumentEventsHelpers;
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_XMLDOMDocumentEventsCP;

    public virtual event MSXML2.XMLDOMDocumentEvents_onreadystatechangeEventHandler onreadystatechange 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        // Each cookie belongs to exactly one helper, so each successful add is undone by exactly
        // one matching remove.
        sh.m_dwCookie = iCookie;
        sh.m_onreadystatechangeDelegate = (XMLDOMDocumentEvents_onreadystatechangeEventHandler)System.Delegate.Combine( sh.m_onreadystatechangeDelegate, value );
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          // Worked example: with helpers [X for ondataavailable, Y for onreadystatechange h],
          // removing h skips X, because its field is null, and removes Y at index 1.
          if ((sh.m_onreadystatechangeDelegate != null) && sh.m_onreadystatechangeDelegate.Equals(value))
          {
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }

    public virtual event MSXML2.XMLDOMDocumentEvents_ondataavailableEventHandler ondataavailable 
    {
      add 
      {
        XMLDOMDocumentEvents_SinkHelper sh = new XMLDOMDocumentEvents_SinkHelper();
        int iCookie;
        this.m_XMLDOMDocumentEventsCP.Advise(sh, out iCookie);
        sh.m_dwCookie = iCookie;
        sh.m_ondataavailableDelegate = (XMLDOMDocumentEvents_ondataavailableEventHandler)System.Delegate.Combine( sh.m_ondataavailableDelegate, value );
        // Listed only after Advise has returned and the cookie and handler are stored, so every
        // listed helper has a cookie that remove can use.
        this.m_aXMLDOMDocumentEventsHelpers.Add(sh);
      }
      remove 
      {
        int iCnt = this.m_aXMLDOMDocumentEventsHelpers.Count;
        for (int i = 0; i < iCnt; i++)
        {
          XMLDOMDocumentEvents_SinkHelper sh = (XMLDOMDocumentEvents_SinkHelper)this.m_aXMLDOMDocumentEventsHelpers[i];
          if ((sh.m_ondataavailableDelegate != null) && sh.m_ondataavailableDelegate.Equals(value))
          {
            // Removal from the list comes first, and the break after Unadvise keeps the cached
            // count from running past the shortened list.
            this.m_aXMLDOMDocumentEventsHelpers.RemoveAt(i);
            this.m_XMLDOMDocumentEventsCP.Unadvise(sh.m_dwCookie);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Suppresses finalization only, as in the other five classes.
    /// </summary>
    public virtual void Dispose()
    {
      System.GC.SuppressFinalize(this);
    }
    
  } // FreeThreadedDOMDocument30
  
  
} // MSXML2
