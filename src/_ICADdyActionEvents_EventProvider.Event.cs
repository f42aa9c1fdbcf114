/*
 * Connects and disconnects handlers of the twelve action events: each explicit add or remove
 * accessor passes the handler unchanged to this provider's add_ or remove_ method of the same
 * event, which does the work at the frame. As the tests check, each add is one more sink at the
 * frame, each remove takes one away, removing a handler never added changes nothing, and the last
 * remove leaves no sink. Because these accessors are explicit, they are reached only through an
 * _ICADdyActionEvents_Event reference, such as the one Connect returns in the example program.
 */
namespace CADDYFRAMELib
{

  internal sealed partial class _ICADdyActionEvents_EventProvider
  {
    // C# reserves the names add_X and remove_X of an event X, so the events are implemented
    // explicitly and hand on to the add_ and remove_ methods.
    event _ICADdyActionEvents_ActionDestroyEventHandler _ICADdyActionEvents_Event.ActionDestroy
    {
      // Adding the same delegate twice gives two sinks, and one fire then calls it twice.
      add { add_ActionDestroy(value); }
      remove { remove_ActionDestroy(value); }
    }
    event _ICADdyActionEvents_ActionBreakEventHandler _ICADdyActionEvents_Event.ActionBreak
    {
      add { add_ActionBreak(value); }
      remove { remove_ActionBreak(value); }
    }
    event _ICADdyActionEvents_ActionCommandEventHandler _ICADdyActionEvents_Event.ActionCommand
    {
      add { add_ActionCommand(value); }
      remove { remove_ActionCommand(value); }
    }
    event _ICADdyActionEvents_ActionDynamic2DEventHandler _ICADdyActionEvents_Event.ActionDynamic2D
    {
      add { add_ActionDynamic2D(value); }
      remove { remove_ActionDynamic2D(value); }
    }
    event _ICADdyActionEvents_ActionDynamic3DEventHandler _ICADdyActionEvents_Event.ActionDynamic3D
    {
      add { add_ActionDynamic3D(value); }
      remove { remove_ActionDynamic3D(value); }
    }
    event _ICADdyActionEvents_ActionGenericEventHandler _ICADdyActionEvents_Event.ActionGeneric
    {
      add { add_ActionGeneric(value); }
      remove { remove_ActionGeneric(value); }
    }
    event _ICADdyActionEvents_ActionPoint2DEventHandler _ICADdyActionEvents_Event.ActionPoint2D
    {
      add { add_ActionPoint2D(value); }
      remove { remove_ActionPoint2D(value); }
    }
    event _ICADdyActionEvents_ActionPoint3DEventHandler _ICADdyActionEvents_Event.ActionPoint3D
    {
      add { add_ActionPoint3D(value); }
      remove { remove_ActionPoint3D(value); }
    }
    event _ICADdyActionEvents_ActionSelectionEventHandler _ICADdyActionEvents_Event.ActionSelection
    {
      add { add_ActionSelection(value); }
      remove { remove_ActionSelection(value); }
    }
    event _ICADdyActionEvents_ActionValueEventHandler _ICADdyActionEvents_Event.ActionValue
    {
      add { add_ActionValue(value); }
      // When this delegate holds several connections, one remove takes only one of them.
      remove { remove_ActionValue(value); }
    }
    event _ICADdyActionEvents_ActionSketchBoardChangeEventHandler _ICADdyActionEvents_Event.ActionSketchBoardChange
    {
      add { add_ActionSketchBoardChange(value); }
      remove { remove_ActionSketchBoardChange(value); }
    }
    event _ICADdyActionEvents_ActionCondition2DEventHandler _ICADdyActionEvents_Event.ActionCondition2D
    {
      add { add_ActionCondition2D(value); }
      remove { remove_ActionCondition2D(value); }
    }
  }
}
