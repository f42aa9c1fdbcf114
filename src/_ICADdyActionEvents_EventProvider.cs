/*
 * Bridges a COM object's connection-point events to .NET delegates, one add and one remove method
 * per event kind. Each add looks up the connection point on first use, advises a fresh sink helper
 * carrying just that delegate, and keeps the helper in a list that every event kind shares. Each
 * remove finds the first helper holding an equal delegate, unadvises it by its cookie, and, when
 * that helper was the only one left, releases the connection point and drops the list. Finalize
 * and Dispose tear down whatever is still connected. All these methods lock on the provider
 * instance, so adds, removes and teardown run one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;
namespace CADDYFRAMELib
{

  internal sealed partial class _ICADdyActionEvents_EventProvider : 
    _ICADdyActionEvents_Event, IDisposable
  {
    /// <summary>
    /// One sink helper per subscription, whatever its event kind. It is null until the first add
    /// runs Init and set back to null by the last remove or by Finalize, always together with
    /// m_ConnectionPoint.
    /// </summary>
    private ArrayList m_aEventSinkHelpers = null;
    /// <summary>
    /// Subscribing the same delegate twice creates two helpers and two advises, so it takes two
    /// removes to drop both.
    /// </summary>
    public void add_ActionDestroy(_ICADdyActionEvents_ActionDestroyEventHandler Action_delegate)
    {
      // The lock on this is shared by every add, remove and Finalize, so the lazy Init below and
      // the list changes never run at the same time on two threads.
      Monitor.Enter(this);
      try
      {
        // A null connection point means nothing is connected yet, or everything was released by
        // the last remove or Finalize. Init then looks the point up again and starts an empty
        // list.
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        // The helper is added to the list only if Advise returns, so a failed Advise leaves no
        // entry that remove would later try to Unadvise.
        // The cookie is the only way to disconnect this sink later, so it must be stored on the
        // helper.
        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        // Only this event's delegate field is set, so the helper answers a single event kind. The
        // remove methods rely on this when they test their own field for null.
        oSinkHelper.m_ActionDestroyDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Scans the shared list in order and drops only the first helper whose ActionDestroy delegate
    /// equals the argument. If nothing matches, nothing changes.
    /// </summary>
    public void remove_ActionDestroy(_ICADdyActionEvents_ActionDestroyEventHandler Action_delegate)
    {
      try 
      {
        // Monitor.Enter sits inside the try here, unlike in the add methods, so the finally's Exit
        // also covers the early return below.
        Monitor.Enter(this);
        // A null list means no add has run since construction or the last teardown, so there is
        // nothing to unadvise.
        if (m_aEventSinkHelpers == null) return;
        // The count is taken before removal, so a value of 1 later means this helper was the only
        // subscription of any kind.
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    // The null test skips helpers created by the other add methods. Delegate Equals
			    // compares target and method, so a new delegate over the same object and method
			    // still matches.
			    if (null != helper.m_ActionDestroyDelegate && helper.m_ActionDestroyDelegate.Equals (Action_delegate))
          {
            // The entry leaves the list before Unadvise runs, so if Unadvise throws, the helper is
            // already gone from the list.
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            // Example: the list holds [Destroy helper] only. count is 1, the match is at index 0,
            // and after RemoveAt the list is empty. The connection point is then released rather
            // than kept open with no sinks.
            if (count == 1)
            {
              // Once the reference is released and set to null, the next add of any kind calls
              // Init again to look up a new connection point.
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // The loop must stop here: RemoveAt has shifted the later entries down, and count no
            // longer matches the list's length.
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionDestroy
		
    /// <summary>
    /// Works like add_ActionDestroy but fills the ActionBreak slot of its helper, which shares the
    /// list and the connection point with every other event kind.
    /// </summary>
    public void add_ActionBreak(_ICADdyActionEvents_ActionBreakEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        // Init runs under the lock, so two first subscribers on different threads cannot each look
        // up their own connection point.
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionBreakDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Example: the list holds [Destroy helper, Break helper] and this is called with the Break
    /// delegate. count is 2, index 0 has a null Break field and is skipped, and index 1 matches. It
    /// is removed and unadvised, and since count is not 1 the connection stays open for the Destroy
    /// helper.
    /// </summary>
    public void remove_ActionBreak(_ICADdyActionEvents_ActionBreakEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    // Only ActionBreak delegates are compared. The same delegate subscribed to another
			    // event kind is left in place.
			    if (null != helper.m_ActionBreakDelegate && helper.m_ActionBreakDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionBreak
		
    /// <summary>
    /// The ActionCommand subscription gets its own helper and cookie, even when the same COM object
    /// already has helpers for other events.
    /// </summary>
    public void add_ActionCommand(_ICADdyActionEvents_ActionCommandEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        // The cookie is written straight into the helper's field through the out parameter, so
        // each helper carries the key needed to unadvise it.
        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionCommandDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Removes one ActionCommand subscription, following the same steps and last-helper teardown as
    /// remove_ActionDestroy.
    /// </summary>
    public void remove_ActionCommand(_ICADdyActionEvents_ActionCommandEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionCommandDelegate && helper.m_ActionCommandDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            // The last-helper test looks at the whole list, so a Command helper is only the last
            // one when no other event kind is still subscribed.
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionCommand
		
    /// <summary>
    /// Subscribes an ActionDynamic2D handler through the same lazy-connect, advise and store
    /// sequence as the other add methods.
    /// </summary>
    public void add_ActionDynamic2D(_ICADdyActionEvents_ActionDynamic2DEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionDynamic2DDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Removes the first ActionDynamic2D helper with an equal delegate. A delegate that was never
    /// added leaves the list and the connection untouched.
    /// </summary>
    public void remove_ActionDynamic2D(_ICADdyActionEvents_ActionDynamic2DEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionDynamic2DDelegate && helper.m_ActionDynamic2DDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionDynamic2D
		
    /// <summary>
    /// Subscribes an ActionDynamic3D handler, with a separate advise per call.
    /// </summary>
    public void add_ActionDynamic3D(_ICADdyActionEvents_ActionDynamic3DEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionDynamic3DDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops one ActionDynamic3D subscription. When its helper was the only entry, it also releases
    /// the shared connection point.
    /// </summary>
    public void remove_ActionDynamic3D(_ICADdyActionEvents_ActionDynamic3DEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionDynamic3DDelegate && helper.m_ActionDynamic3DDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionDynamic3D
		
    /// <summary>
    /// Subscribes an ActionGeneric handler. Calling Advise before storing the helper means a failed
    /// Advise leaves the list unchanged.
    /// </summary>
    public void add_ActionGeneric(_ICADdyActionEvents_ActionGenericEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionGenericDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops the first matching ActionGeneric subscription.
    /// </summary>
    public void remove_ActionGeneric(_ICADdyActionEvents_ActionGenericEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionGenericDelegate && helper.m_ActionGenericDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionGeneric
		
    /// <summary>
    /// Subscribes an ActionPoint2D handler by way of a dedicated sink helper.
    /// </summary>
    public void add_ActionPoint2D(_ICADdyActionEvents_ActionPoint2DEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionPoint2DDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops the first matching ActionPoint2D subscription, using the same index walk and early
    /// break as the other removes.
    /// </summary>
    public void remove_ActionPoint2D(_ICADdyActionEvents_ActionPoint2DEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionPoint2DDelegate && helper.m_ActionPoint2DDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionPoint2D
		
    /// <summary>
    /// Subscribes an ActionPoint3D handler.
    /// </summary>
    public void add_ActionPoint3D(_ICADdyActionEvents_ActionPoint3DEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionPoint3DDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops the first matching ActionPoint3D subscription.
    /// </summary>
    public void remove_ActionPoint3D(_ICADdyActionEvents_ActionPoint3DEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionPoint3DDelegate && helper.m_ActionPoint3DDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionPoint3D
		
    /// <summary>
    /// Subscribes an ActionSelection handler.
    /// </summary>
    public void add_ActionSelection(_ICADdyActionEvents_ActionSelectionEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionSelectionDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops the first matching ActionSelection subscription.
    /// </summary>
    public void remove_ActionSelection(_ICADdyActionEvents_ActionSelectionEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionSelectionDelegate && helper.m_ActionSelectionDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionSelection
		
    /// <summary>
    /// Subscribes an ActionValue handler.
    /// </summary>
    public void add_ActionValue(_ICADdyActionEvents_ActionValueEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionValueDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops the first matching ActionValue subscription.
    /// </summary>
    public void remove_ActionValue(_ICADdyActionEvents_ActionValueEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionValueDelegate && helper.m_ActionValueDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionValue
		
    /// <summary>
    /// Subscribes an ActionSketchBoardChange handler.
    /// </summary>
    public void add_ActionSketchBoardChange(_ICADdyActionEvents_ActionSketchBoardChangeEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionSketchBoardChangeDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops the first matching ActionSketchBoardChange subscription.
    /// </summary>
    public void remove_ActionSketchBoardChange(_ICADdyActionEvents_ActionSketchBoardChangeEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionSketchBoardChangeDelegate && helper.m_ActionSketchBoardChangeDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionSketchBoardChange
		
    /// <summary>
    /// Subscribes an ActionCondition2D handler.
    /// </summary>
    public void add_ActionCondition2D(_ICADdyActionEvents_ActionCondition2DEventHandler Action_delegate)
    {
      Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null) 
          Init();

        _ICADdyActionEvents_SinkHelper oSinkHelper = 
          new _ICADdyActionEvents_SinkHelper();

        m_ConnectionPoint.Advise(oSinkHelper, out oSinkHelper.m_dwCookie);
        oSinkHelper.m_ActionCondition2DDelegate = 
          Action_delegate;
        m_aEventSinkHelpers.Add(oSinkHelper);
      }finally
      {
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Drops the first matching ActionCondition2D subscription. If it was the only helper, the
    /// connection point is released and the next add reconnects.
    /// </summary>
    public void remove_ActionCondition2D(_ICADdyActionEvents_ActionCondition2DEventHandler Action_delegate)
    {
      try 
      {
        Monitor.Enter(this);
        if (m_aEventSinkHelpers == null) return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ICADdyActionEvents_SinkHelper helper = 
            (_ICADdyActionEvents_SinkHelper)m_aEventSinkHelpers[index];
			    if (null != helper.m_ActionCondition2DDelegate && helper.m_ActionCondition2DDelegate.Equals (Action_delegate))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise (helper.m_dwCookie);
            if (count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }           
        }//for
      }finally
      {
        Monitor.Exit(this);
      }      
    }//remove_ActionCondition2D
    /// <summary>
    /// The one connection point that every helper is advised on. Null means disconnected, and the
    /// add methods test it to decide whether to call Init.
    /// </summary>
    IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Must be called with the lock held. It looks up the connection point for the event interface
    /// by its IID, then creates an empty helper list, so both fields become non-null together.
    /// </summary>
    private void Init()
    {
      Guid eventsGuid = new System.Guid ("{6087CD01-2BF4-11D4-AC8F-00105A4925FC}");
      // FindConnectionPoint is asked on the container given to the constructor. If that object
      // does not expose this interface, the call fails and no list is created.
      m_ConnectionPointContainer.FindConnectionPoint (ref eventsGuid, out m_ConnectionPoint);
      m_aEventSinkHelpers = new ArrayList();
    }//Init
    /// <summary>
    /// The source object's container interface. It is set once in the constructor and only queried
    /// when Init runs.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    public _ICADdyActionEvents_EventProvider(Object container)
    {
      // The cast throws if the object is not a connection-point container. No connection point is
      // looked up until the first add.
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }
    /// <summary>
    /// What the last remove does, for every handler at once: each sink is unadvised and the
    /// connection point released. With nothing connected it does nothing.
    /// </summary>
    public void Finalize()
    {
      Monitor.Enter(this);
      try
      {
        // With no connection point there are also no helpers, since the two fields are cleared
        // together.
        if (m_ConnectionPoint == null) return;
        // Helpers of every event kind are unadvised by cookie, not just those of one delegate
        // type.
        foreach (_ICADdyActionEvents_SinkHelper helper in m_aEventSinkHelpers)
          m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
        m_ConnectionPoint = null;
        // Clearing both fields puts the provider back in its starting state, so a later add
        // reconnects through Init.
        m_aEventSinkHelpers = null;
      }finally
      {
        Monitor.Exit(this);
      }
    }//Finalize
    /// <summary>
    /// Runs the same teardown as Finalize, then tells the garbage collector not to run finalization
    /// for this object.
    /// </summary>
    public void Dispose ()
    {
      Finalize ();
      System.GC.SuppressFinalize (this);
    }//end Dispose method

  }//end of Event Provider class
}//end of namespace
