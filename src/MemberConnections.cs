/*
 * Wraps a native list of member nodes as an ICollection. Count and the indexer query the native
 * object on every call, and each node comes back as a MemberNode wrapper that does not own its
 * native node. The indexer's setter passes an incoming node's native object to an existing slot,
 * and CopyTo fills an array through repeated indexer reads.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;

using Autodesk.AutoCAD.Runtime;

#endregion

namespace Autodesk.Aec.Structural;

[global::Autodesk.AutoCAD.Runtime.Wrapper("AecStructuralMemberConnections")]
public sealed partial class MemberConnections : DisposableWrapper, ICollection, ICloneable
{
    internal unsafe AecStructuralMemberConnections* GetImpObj()
    {
        void* value = ((nint)UnmanagedObject).ToPointer();
        GC.KeepAlive(this);
        return (AecStructuralMemberConnections*)value;
    }

    /// <summary>
    /// Forwards to the constructor with the caller's ownership flag unchanged.
    /// </summary>
    internal static MemberConnections Create(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
    {
        return new MemberConnections(unmanagedPointer, bAutoDelete);
    }

    public void CopyTo(MemberNode[] array, int start)
    {
        ((ICollection)this).CopyTo((Array)array, start);
    }

    void ICollection.CopyTo(Array array, int index)
    {
        if (null == array)
        {
            throw new ArgumentNullException("array");
        }
        if (index < 0)
        {
            throw new ArgumentOutOfRangeException("start");
        }
        // The target must be one-dimensional, the start must lie inside it, and the items must
        // fit. With Count 3 and length 5, index 2 passes and fills positions 2 to 4; index 3 fails
        // because 3 + 3 = 6 exceeds 5 and throws ArgumentException. Since index must be below the
        // length, an empty array is rejected even when Count is 0.
        if (array.Rank == 1 && index < array.Length && Count + index <= array.Length)
        {
            int num = 0;
            if (0 < Count)
            {
                do
                {
                    // Count is fetched from native again at every loop test, and each element is a
                    // new non-owning wrapper from the indexer.
                    array.SetValue(this[num], num + index);
                    num++;
                }
                while (num < Count);
            }
            GC.KeepAlive(this);
            return;
        }
        throw new ArgumentException();
    }

    object ICollection.SyncRoot
    {
        get
        {
            return null;
        }
    }

    bool ICollection.IsSynchronized
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    protected internal MemberConnections(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete )
        : base(unmanagedPointer, autoDelete)
    {
    }

    public IEnumerator GetEnumerator()
    {
        return new MemberNodeEnumerator(this);
    }

    [Category("Miscellaneous")]
    public unsafe int Count
    {
        get
        {
            int result = Module1.ux(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("Miscellaneous")]
    public unsafe MemberNode this[int index]
    {
        get
        {
            // The upper bound is the same native call that Count returns, evaluated afresh on each
            // access.
            if (index >= 0 && index < Module1.ux(GetImpObj()))
            {
                global::AecStructuralMemberNode* impObj = Module1.vb(GetImpObj(), index);
                if (impObj != null)
                {
                    // Built with autoDelete false, so the native node stays owned by the list.
                    MemberNode result = new MemberNode((nint)impObj, false);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return null;
            }
            throw new ArgumentOutOfRangeException("index");
        }
        set
        {
            if (index >= 0 && index < Module1.ux(GetImpObj()))
            {
                global::AecStructuralMemberNode* impObj = Module1.vb(GetImpObj(), index);
                // An in-range slot whose native pointer is null is left untouched, and the setter
                // returns without error.
                if (impObj != null)
                {
                    Module1.qf(impObj, value.GetImpObj());
                }
                GC.KeepAlive(this);
                return;
            }
            throw new ArgumentOutOfRangeException("index");
        }
    }

    public unsafe MemberNode Connection(int index)
    {
        // Unlike the indexer, this makes no range check and no null test. Whatever pointer the
        // native call returns is wrapped directly with autoDelete false.
        MemberNode result = new MemberNode((nint)Module1.vb(GetImpObj(), index), false);
        GC.KeepAlive(this);
        return result;
    }
}
