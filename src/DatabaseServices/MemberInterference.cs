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
        void* value = ((nint)UnmanagedObject).ToPointer();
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

    /// <summary>
    /// Returns a new collection filled by the native call. Unlike most calls here, there is no
    /// status check, so a failed call just leaves the collection empty.
    /// </summary>
    public unsafe ObjectIdCollection GetEntityBlockRefPath()
    {
        ObjectIdCollection objectIdCollection = new ObjectIdCollection();
        AecsMemberInterference* db = GetImpObj();
        AcDbObjectIdArray* intPtr;
        if (objectIdCollection != null)
        {
            var impObj = objectIdCollection.UnmanagedObject;
            intPtr = (AcDbObjectIdArray*)impObj.ToPointer();
        }
        else
        {
            intPtr = null;
        }
        // The collection's own native storage is passed as the output buffer, so the filled ids
        // show up in the returned managed object.
        Module1.GetEntityBlockRefPath(db, intPtr);
        GC.KeepAlive(this);
        return objectIdCollection;
    }

    public unsafe void UpdateBody()
    {
        Interop.Check((int)Module1.UpdateBody(GetImpObj()));
        GC.KeepAlive(this);
    }

    [Category("General")]
    public unsafe bool FromBlockReference
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            byte result;
            if (!Module1.GetFromBlockReference(GetImpObj()))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            GC.KeepAlive(this);
            return (byte)result != 0;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // This setter returns no status and none is checked, so invalid writes are not
            // reported.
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
            byte result;
            if (!Module1.GetBlockReferenceBroken(GetImpObj()))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            GC.KeepAlive(this);
            return (byte)result != 0;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // This setter also has no status check, just like FromBlockReference.
            Module1.SetBlockReferenceBroken(GetImpObj(), value);
            GC.KeepAlive(this);
        }
    }
}
