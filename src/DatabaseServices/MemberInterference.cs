/*
 * Wraps a native member interference and maps its shrink-wrap setting and two block-reference
 * flags onto properties. UpdateBody and GetEntityBlockRefPath pass straight through to Module1.
 * Instances returned by MemberInterferenceCollection's indexer do not own their native object.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.DatabaseServices;

#endregion

namespace Autodesk.Aec.Structural.DatabaseServices;

[global::Autodesk.AutoCAD.Runtime.Wrapper("AecsMemberInterference")]
public class MemberInterference : Autodesk.Aec.DatabaseServices.ImpObject
{
    internal unsafe AecsMemberInterference* GetImpObj()
    {
        void* value = UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return (AecsMemberInterference*)value;
    }

    protected internal MemberInterference(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete )
        : base(unmanagedPointer, autoDelete)
    {
    }

    [Category("General")]
    public unsafe MemberInterferenceShrinkWrapEffect ShrinkWrapEffect
    {
        get
        {
            // The nested native enum is cast by number to MemberInterferenceShrinkWrapEffect, so
            // both must keep the same values.
            global::AecsMemberInterference.ShrinkWrapEffect result = Module1.GetShrinkWrapEffect(GetImpObj());
            GC.KeepAlive(this);
            return (MemberInterferenceShrinkWrapEffect)result;
        }
        set
        {
            Interop.Check((int)Module1.SetShrinkWrapEffect(GetImpObj(), (global::AecsMemberInterference.ShrinkWrapEffect)value));
            GC.KeepAlive(this);
        }
    }

    public unsafe ObjectIdCollection GetEntityBlockRefPath()
    {
        // A new, empty ObjectIdCollection whose native id array the call fills in place. The
        // call's result is not inspected, so the caller may receive the collection empty.
        ObjectIdCollection objectIdCollection = new ObjectIdCollection();
        AecsMemberInterference* interference = GetImpObj();
        AcDbObjectIdArray* ids = (AcDbObjectIdArray*)objectIdCollection.UnmanagedObject.ToPointer();
        Module1.GetEntityBlockRefPath(interference, ids);
        GC.KeepAlive(this);
        return objectIdCollection;
    }

    public unsafe void UpdateBody()
    {
        // Its native status goes through Interop.Check.
        Interop.Check((int)Module1.UpdateBody(GetImpObj()));
        GC.KeepAlive(this);
    }

    [Category("General")]
    public unsafe bool FromBlockReference
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool result = Module1.GetFromBlockReference(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // Unlike the ShrinkWrapEffect setter, this setter and the BlockReferenceBroken setter
            // pass no status to Interop.Check.
            Module1.SetFromBlockReference(GetImpObj(), value);
            GC.KeepAlive(this);
        }
    }

    [Category("General")]
    public unsafe bool BlockReferenceBroken
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool result = Module1.GetBlockReferenceBroken(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.SetBlockReferenceBroken(GetImpObj(), value);
            GC.KeepAlive(this);
        }
    }
}
