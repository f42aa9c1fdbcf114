// Stand-in for the host CAD program's type library CADDYDATATYPESLib: only the event-object
// interfaces that CADDYFRAMELib names. Nothing calls a member of them, so they declare none.
namespace CADDYDATATYPESLib
{
    public interface ICADdyPoint2DEvent { }
    public interface ICADdyPoint3DEvent { }
    public interface ICADdyValueEvent { }
}
