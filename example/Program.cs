// Handles the events of a frame: here the stand-in frame of stubs/, in place of the host CAD program.
using System;
using System.Runtime.InteropServices;
using CADDYDATATYPESLib;
using CADDYFRAMELib;
using HostStandIn;

/// <summary>
/// Event object passed to ActionPoint2D; its ToString is the text the handler prints for its
/// argument.
/// </summary>
class Point2D : ICADdyPoint2DEvent
{
    public override string ToString() { return "a 2D point event"; }
}

class Value : ICADdyValueEvent
{
    public override string ToString() { return "a value event"; }
}

static class Program
{
    // The runtime's part on Windows, which Mono leaves out: the provider named by the event interface.
    static T Connect<T>(object frame)
    {
        // The attribute on T names the provider type; if T lacks the attribute, this yields null
        // and the next line throws NullReferenceException.
        var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
        // The provider is built with the frame as its only constructor argument, then cast to T,
        // the event interface it implements.
        return (T)Activator.CreateInstance(attribute.EventProvider, frame);
    }

    static void Fire(object frame, Type source, string method, object eventObject)
    {
        int called = Frame.Fire(frame, source, method, eventObject, out int errorCode);
        Console.WriteLine($"frame raised {method} at {called} sink(s), got back ErrorCode {errorCode}");
    }

    static void Sinks(object frame)
    {
        Console.WriteLine($"sinks at the frame: action {Frame.Sinks(frame, typeof(_ICADdyActionEvents))}, " +
            $"command {Frame.Sinks(frame, typeof(_ICADdyCommandEvents))}, undo/redo {Frame.Sinks(frame, typeof(_ICADdyUndoRedoEvents))}");
    }

    static void Main()
    {
        object frame = Frame.Create();
        var actions = Connect<_ICADdyActionEvents_Event>(frame);
        var commands = Connect<_ICADdyCommandEvents_Event>(frame);
        var undoRedo = Connect<_ICADdyUndoRedoEvents_Event>(frame);

        actions.ActionPoint2D += a => { Console.WriteLine($"  ActionPoint2D got {a}"); return 0; };
        // Kept in a variable so the same delegate can be removed later; removing a new lambda
        // would match nothing.
        _ICADdyActionEvents_ActionValueEventHandler onValue = a => { Console.WriteLine($"  ActionValue got {a}, returns 7"); return 7; };
        actions.ActionValue += onValue;
        commands.Execute += () => { Console.WriteLine("  Execute called, returns 3"); return 3; };
        undoRedo.OnUndoBefore += () => { Console.WriteLine("  OnUndoBefore called"); return 0; };
        undoRedo.OnUndoAfter += () => { Console.WriteLine("  OnUndoAfter called, returns 5"); return 5; };
        // Each added handler is its own sink, so this prints action 2, command 1, undo/redo 2.
        Sinks(frame);

        // Both action sinks are called, but only one holds an ActionPoint2D handler, so this gives
        // 2 sinks and ErrorCode 0.
        Fire(frame, typeof(_ICADdyActionEvents), "ActionPoint2D", new Point2D());
        // onValue's 7 is the only non-zero result, so ErrorCode is 7.
        Fire(frame, typeof(_ICADdyActionEvents), "ActionValue", new Value());
        Fire(frame, typeof(_ICADdyCommandEvents), "Execute", null);
        Fire(frame, typeof(_ICADdyUndoRedoEvents), "OnUndoBefore", null);
        Fire(frame, typeof(_ICADdyUndoRedoEvents), "OnUndoAfter", null);

        Console.WriteLine("removing the ActionValue handler");
        // Takes away one action sink, so the ActionValue fired next reaches 1 sink and gives
        // ErrorCode 0.
        actions.ActionValue -= onValue;
        Fire(frame, typeof(_ICADdyActionEvents), "ActionValue", new Value());
        Sinks(frame);

        Console.WriteLine("disposing the providers");
        ((IDisposable)actions).Dispose();
        ((IDisposable)commands).Dispose();
        ((IDisposable)undoRedo).Dispose();
        // Disposing each provider disconnects all its sinks, so every count is 0.
        Sinks(frame);
    }
}
