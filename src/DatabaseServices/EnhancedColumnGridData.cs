/*
 * Wraps a native column-grid data record so managed code can read and write one flag on it and
 * free it when disposed. The flag lives directly at the start of the native object, and
 * DeleteUnmanagedObject releases the object through two Module1 calls.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Autodesk.AutoCAD.Runtime;


using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Aec.DatabaseServices;





#endregion

namespace Autodesk.Aec.Structural.DatabaseServices;

[global::Autodesk.AutoCAD.Runtime.Wrapper("AecEnhancedColumnGridData")]
public class EnhancedColumnGridData : DisposableWrapper
{
    /// <summary>
    /// GC.KeepAlive keeps this wrapper reachable until the pointer has been read, so it cannot be
    /// finalized and its native object freed in between.
    /// </summary>
    internal unsafe AecEnhancedColumnGridData* GetImpObj()
    {
        void* value = UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return (AecEnhancedColumnGridData*)value;
    }

    protected internal EnhancedColumnGridData(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete )
        : base(unmanagedPointer, autoDelete)
    {
    }

    [Category("Miscellaneous")]
    public unsafe bool IsEnhancedCustomGrid
    {
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            *(bool*)GetImpObj() = value;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // The getter treats any nonzero first byte as true, and the setter writes a bool to
            // that same address, so both touch only the object's leading byte.
            return *(byte*)GetImpObj() != 0;
        }
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
        AecEnhancedColumnGridData* impObj = GetImpObj();
        // A null pointer skips both release calls. The destroy call always runs before
        // Module1.delete when both run.
        if (impObj != null)
        {
            Module1.DestroyEnhancedColumnGridData(impObj);
            Module1.delete(impObj, 96ul);
        }
        GC.KeepAlive(this);
    }
}
