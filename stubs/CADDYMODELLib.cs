// Stand-in for the host CAD program's type library CADDYMODELLib: only the event-object
// interfaces that CADDYFRAMELib names. Nothing calls a member of them, so they declare none.
namespace CADDYMODELLib
{
    public interface ICADdySelectionEvent { }
    public interface ICADdySketchBoardChangeEvent { }
    public interface ICADdyCondition2DEvent { }
    public interface ICADdyDynamic2DEvent { }
    public interface ICADdyDynamic3DEvent { }
}
