/*
 * Presents a member's body modifiers as an IList without copying them. Count and the indexer query
 * the owning Member's native object on every call, Add and RemoveAt change the native list, and
 * Clear empties it from the last item down. Items returned by the indexer are wrappers that do not
 * own the native modifier. Contains, IndexOf, Insert, Remove and indexed set throw
 * InvalidOperationException.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;

using Autodesk.AutoCAD.Runtime;


using Autodesk.Aec.DatabaseServices;

#endregion

namespace Autodesk.Aec.Structural.DatabaseServices;

public sealed partial class MemberBodyModifierCollection : IList
{
    /// <summary>
    /// The member whose native modifier list this collection reads and edits; set once in the
    /// constructor and never changed.
    /// </summary>
    private Member m_pMember;

    internal MemberBodyModifierCollection(Member pMember)
    {
        m_pMember = pMember;
    }

    /// <summary>
    /// Forwards a typed array to the non-generic ICollection.CopyTo.
    /// </summary>
    public void CopyTo(MemberBodyModifier[] array, int index)
    {
        ((ICollection)this).CopyTo(array, index);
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

    bool IList.IsFixedSize
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    bool IList.IsReadOnly
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    object IList.this[int index]
    {
        get
        {
            return this[index];
        }
        set
        {
            // The cast runs first, so a value of the wrong type raises InvalidCastException before
            // the InvalidOperationException.
            MemberBodyModifier memberBodyModifier = (MemberBodyModifier)value;
            throw new InvalidOperationException();
        }
    }

    public unsafe int Add(MemberBodyModifier value)
    {
        // The modifier's native pointer goes to the member's list. SetAutoDelete(false) runs only
        // after Interop.Check returns, so if Check throws, the wrapper keeps its own ownership
        // flag.
        Interop.Check((int)Module1.AddBodyModifier(m_pMember.GetImpObj(), (global::AecsMemberBodyModifier*)value.UnmanagedObject.ToPointer()));
        Interop.SetAutoDelete(value, false);
        GC.KeepAlive(this);
        // Returns the new Count minus one, for example 2 when the member held two modifiers before
        // the add. This matches the new item's position when the native add appends.
        return Count - 1;
    }

    int IList.Add(object value)
    {
        return Add((MemberBodyModifier)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains(MemberBodyModifier value)
    {
        throw new InvalidOperationException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
        MemberBodyModifier memberBodyModifier = (MemberBodyModifier)value;
        throw new InvalidOperationException();
    }

    public int IndexOf(MemberBodyModifier value)
    {
        throw new InvalidOperationException();
    }

    int IList.IndexOf(object value)
    {
        MemberBodyModifier memberBodyModifier = (MemberBodyModifier)value;
        throw new InvalidOperationException();
    }

    public void Insert(int index, MemberBodyModifier value)
    {
        throw new InvalidOperationException();
    }

    void IList.Insert(int index, object value)
    {
        MemberBodyModifier memberBodyModifier = (MemberBodyModifier)value;
        throw new InvalidOperationException();
    }

    public void Remove(MemberBodyModifier value)
    {
        throw new InvalidOperationException();
    }

    void IList.Remove(object value)
    {
        MemberBodyModifier memberBodyModifier = (MemberBodyModifier)value;
        throw new InvalidOperationException();
    }

    public IEnumerator GetEnumerator()
    {
        return new MemberBodyModifierCollectionEnumerator(this);
    }

    [Category("Miscellaneous")]
    public unsafe int Count
    {
        get
        {
            int result = Module1.GetBodyModifierCount(m_pMember.GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("Miscellaneous")]
    public unsafe MemberBodyModifier this[int index]
    {
        get
        {
            // The bound is a fresh native count, not a cached one. Index -1, or an index equal to
            // the count, throws ArgumentOutOfRangeException.
            if (index >= 0 && index < Module1.GetBodyModifierCount(m_pMember.GetImpObj()))
            {
                global::AecsMemberBodyModifier* impObj = Module1.GetBodyModifierAt(m_pMember.GetImpObj(), index);
                if (impObj != null)
                {
                    // Wrapped with autoDelete false, so the member keeps ownership and disposing
                    // the returned object does not delete the native modifier.
                    MemberBodyModifier result = (MemberBodyModifier)RXObject.Create((nint)impObj, false);
                    GC.KeepAlive(this);
                    return result;
                }
                // A null native pointer for an in-range index yields null instead of an exception.
                GC.KeepAlive(this);
                return null;
            }
            throw new ArgumentOutOfRangeException("index");
        }
        set
        {
            throw new InvalidOperationException();
        }
    }

    public unsafe void RemoveAt(int index)
    {
        // No managed range check is made; the index goes straight to the native call, and its
        // status goes to Interop.Check.
        Interop.Check((int)Module1.RemoveBodyModifierAt(m_pMember.GetImpObj(), index));
        GC.KeepAlive(this);
    }

    public unsafe void Clear()
    {
        // Removes from the last index down to 0, so each removal leaves the indices still to be
        // removed unchanged. A count of 3 removes 2, then 1, then 0. A count of 0 starts num at -1
        // and nothing runs. If Interop.Check throws, the items below the failing index remain.
        int num = Module1.GetBodyModifierCount(m_pMember.GetImpObj()) - 1;
        if (num >= 0)
        {
            do
            {
                Interop.Check((int)Module1.RemoveBodyModifierAt(m_pMember.GetImpObj(), num));
                num--;
            }
            while (num >= 0);
        }
        GC.KeepAlive(this);
    }
}
