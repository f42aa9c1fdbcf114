// Stand-in for the host CAD program's type library CADDYCOMPONENTLib: only the event-object
// interfaces that CADDYFRAMELib names. Nothing calls a member of them, so they declare none.
namespace CADDYCOMPONENTLib
{
    public interface ICADdyBreakEvent { }
    public interface ICADdyCommandEvent { }
    public interface ICADdyGenericEvent { }
}
