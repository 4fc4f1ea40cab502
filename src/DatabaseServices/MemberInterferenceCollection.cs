/*
 * Presents a member's interferences as an IList that reads through to the owning Member's native
 * object. Count and the indexer query it on each call, Add transfers a native interference into
 * it, and RemoveAt and Clear delete entries by position. Returned items are non-owning wrappers.
 * Contains, IndexOf, Insert, Remove and indexed set throw InvalidOperationException.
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

public sealed partial class MemberInterferenceCollection : IList
{
    /// <summary>
    /// The member whose native interference list is read and edited; assigned once in the
    /// constructor.
    /// </summary>
    private Member m_pMember;

    internal MemberInterferenceCollection(Member pMember)
    {
        m_pMember = pMember;
    }

    /// <summary>
    /// Forwards a typed array to the non-generic ICollection.CopyTo.
    /// </summary>
    public void CopyTo(MemberInterference[] array, int index)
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
            // The cast is evaluated before the throw, so a wrong-typed value raises
            // InvalidCastException first.
            MemberInterference memberInterference = (MemberInterference)value;
            throw new InvalidOperationException();
        }
    }

    public unsafe int Add(MemberInterference value)
    {
        // Hands the interference's native object to the member. After this, the member owns it.
        Interop.Check((int)NativeMethods.AddInterference(m_pMember.GetImpObj(), value.GetImpObj()));
        // Reached only when Interop.Check returns, so a failed native add leaves the wrapper's own
        // deletion flag unchanged.
        Interop.SetAutoDelete(value, false);
        GC.KeepAlive(this);
        // Returns the new Count minus one. For example, one interference before the add gives
        // index 1, matching the new item's slot when the native add appends.
        return Count - 1;
    }

    int IList.Add(object value)
    {
        return Add((MemberInterference)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains(MemberInterference value)
    {
        throw new InvalidOperationException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
        MemberInterference memberInterference = (MemberInterference)value;
        throw new InvalidOperationException();
    }

    public int IndexOf(MemberInterference value)
    {
        throw new InvalidOperationException();
    }

    int IList.IndexOf(object value)
    {
        MemberInterference memberInterference = (MemberInterference)value;
        throw new InvalidOperationException();
    }

    public void Insert(int index, MemberInterference value)
    {
        throw new InvalidOperationException();
    }

    void IList.Insert(int index, object value)
    {
        MemberInterference memberInterference = (MemberInterference)value;
        throw new InvalidOperationException();
    }

    public void Remove(MemberInterference value)
    {
        throw new InvalidOperationException();
    }

    void IList.Remove(object value)
    {
        MemberInterference memberInterference = (MemberInterference)value;
        throw new InvalidOperationException();
    }

    public IEnumerator GetEnumerator()
    {
        return new MemberInterferenceCollectionEnumerator(this);
    }

    [Category("Miscellaneous")]
    public unsafe int Count
    {
        get
        {
            int result = Module1.GetInterferenceCount(m_pMember.GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("Miscellaneous")]
    public unsafe MemberInterference this[int index]
    {
        get
        {
            // The bound is re-read from the native count on each access. An index outside 0 to
            // count - 1 throws ArgumentOutOfRangeException.
            if (index >= 0 && index < Module1.GetInterferenceCount(m_pMember.GetImpObj()))
            {
                global::AecsMemberInterference* impObj = Module1.GetInterferenceAt(m_pMember.GetImpObj(), index);
                if (impObj != null)
                {
                    // Created with autoDelete false, so the native interference stays with the
                    // member after the returned wrapper is disposed.
                    MemberInterference result = (MemberInterference)RXObject.Create((nint)impObj, false);
                    GC.KeepAlive(this);
                    return result;
                }
                // An in-range index whose native pointer is null returns null.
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
        // The index is not range-checked here; the native call's status decides the outcome
        // through Interop.Check.
        Interop.Check((int)Module1.RemoveInterferenceAt(m_pMember.GetImpObj(), index));
        GC.KeepAlive(this);
    }

    public unsafe void Clear()
    {
        // Walks from the last index down to 0 so earlier positions stay valid while later ones are
        // removed. For a count of 2 it removes 1, then 0. An empty list gives -1 and skips the
        // loop.
        int num = Module1.GetInterferenceCount(m_pMember.GetImpObj()) - 1;
        if (num >= 0)
        {
            do
            {
                Interop.Check((int)Module1.RemoveInterferenceAt(m_pMember.GetImpObj(), num));
                num--;
            }
            while (num >= 0);
        }
        GC.KeepAlive(this);
    }
}
