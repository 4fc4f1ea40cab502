using Autodesk.AutoCAD.Runtime;
using StandIn;

/// <summary>Does the host's part: creates a native object of the stand-in and wraps it.</summary>
static class Make
{
    public static T Wrapped<T>(string nativeClass, bool autoDelete = true) where T : RXObject
    {
        return (T)RXObject.Create(Host.Create(nativeClass), autoDelete);
    }
}
