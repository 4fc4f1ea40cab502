// Stand-in of the CAD host's managed runtime types: not the host. Only what the library, the
// example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using StandIn;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Names the native class that a managed class wraps.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string nativeClass) { NativeClass = nativeClass; }
        public string NativeClass { get; }
    }

    public enum UnitType { Unitless, Distance, Angle }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UnitTypeAttribute : Attribute
    {
        public UnitTypeAttribute(UnitType unitType) { UnitType = unitType; }
        public UnitType UnitType { get; }
    }

    /// <summary>Holds a native object; disposing frees it while the wrapper owns it.</summary>
    public abstract class DisposableWrapper : IDisposable
    {
        protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
        {
            UnmanagedObject = unmanagedPointer;
            AutoDelete = autoDelete;
        }

        public IntPtr UnmanagedObject { get; private set; }

        public bool AutoDelete { get; internal set; }

        /// <summary>
        /// No finalizer backs up this method, so a wrapper that is never disposed keeps its native
        /// object. AutoCAD's DisposableWrapper, by contrast, has a finalizer that also frees it.
        /// </summary>
        public void Dispose()
        {
            if (UnmanagedObject != IntPtr.Zero && AutoDelete)
                DeleteUnmanagedObject();
            UnmanagedObject = IntPtr.Zero;
        }

        protected virtual void DeleteUnmanagedObject() { Host.Delete(UnmanagedObject); }
    }

    public abstract class RXObject : DisposableWrapper
    {
        private static readonly Dictionary<string, Type> wrappers = new Dictionary<string, Type>();

        protected RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        /// <summary>Wraps a native object in the class whose [Wrapper] names its native class.</summary>
        public static RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
                return null;
            string nativeClass = Marshal.PtrToStringAnsi(Host.ClassOf(unmanagedPointer));
            lock (wrappers)
            {
                if (!wrappers.ContainsKey(nativeClass))
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(Wraps))
                        foreach (Type type in assembly.GetTypes())
                            foreach (WrapperAttribute wrapper in type.GetCustomAttributes<WrapperAttribute>(false))
                                wrappers[wrapper.NativeClass] = type;
            }
            // A native class with no exact [Wrapper] match throws KeyNotFoundException here.
            // AutoCAD instead falls back to the wrapper of the nearest base class that has one.
            return (RXObject)Activator.CreateInstance(wrappers[nativeClass], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { unmanagedPointer, autoDelete }, null);
        }

        private static bool Wraps(Assembly assembly)
        {
            string host = typeof(RXObject).Assembly.GetName().Name;
            return assembly.GetName().Name == host || assembly.GetReferencedAssemblies().Any(r => r.Name == host);
        }
    }

    public static class Interop
    {
        /// <summary>Turns a failing native status into an exception.</summary>
        public static void Check(int status)
        {
            if (status != 0)
                throw new ExternalException("native status " + status, status);
        }

        public static void SetAutoDelete(DisposableWrapper wrapper, bool autoDelete) { wrapper.AutoDelete = autoDelete; }
    }
}
