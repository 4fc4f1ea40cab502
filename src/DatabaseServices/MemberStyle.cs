/*
 * Wraps a native member style record. It exposes the style's component list through a collection
 * built on first use, and a style-level auto-trim flag read and written through Module1.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Autodesk.AutoCAD.Runtime;


using Autodesk.Aec.DatabaseServices;


#endregion

namespace Autodesk.Aec.Structural.DatabaseServices;

[global::Autodesk.AutoCAD.Runtime.Wrapper("AecsDbMemberStyle")]
public sealed class MemberStyle : DictionaryRecord
{
    /// <summary>
    /// Internal and filled lazily by Components; it is null until that property is first read, then
    /// reused for the life of this wrapper.
    /// </summary>
    internal MemberComponentCollection m_pCollections;

    internal unsafe AecsDbMemberStyle* GetImpObj()
    {
        void* value = UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return (AecsDbMemberStyle*)value;
    }

    protected internal MemberStyle(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete )
        : base(unmanagedPointer, autoDelete)
    {
    }

    [Category("Design Rules")]
    public MemberComponentCollection Components
    {
        get
        {
            // The first read creates a collection bound to this style, and every later read
            // returns that same object.
            if (m_pCollections == null)
            {
                m_pCollections = new MemberComponentCollection(this);
            }
            return m_pCollections;
        }
    }

    [Category("Miscellaneous")]
    public unsafe bool AutoTrim
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // A plain bool here, whereas Member.AutoTrim is a TrimType enum. The setter's native
            // status goes to Interop.Check.
            bool result = Module1.GetStyleAutoTrim(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Interop.Check((int)Module1.SetStyleAutoTrim(GetImpObj(), value));
            GC.KeepAlive(this);
        }
    }
}
