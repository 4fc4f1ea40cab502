/*
 * Lets callers index, enumerate and add to a member's trim planes through IList, reading each
 * plane from the owning Member's native object on demand. Contains, IndexOf, Remove and indexed
 * set throw InvalidOperationException. Unlike the modifier and interference collections,
 * IList.Insert forwards to a typed Insert instead of throwing.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;

using Autodesk.Aec.DatabaseServices;

using Autodesk.AutoCAD.Runtime;

#endregion

namespace Autodesk.Aec.Structural.DatabaseServices;

public sealed partial class TrimPlaneCollection : IList
{
    /// <summary>
    /// A view over the member's trim planes. Add, Insert, RemoveAt, Clear and Count come from the
    /// other part of this partial class.
    /// </summary>
    private Member m_pMember;

    /// <summary>
    /// Binds this view to one member for its whole life; Member.TrimPlanes caches the result.
    /// </summary>
    internal TrimPlaneCollection(Member pMember)
    {
        m_pMember = pMember;
    }

    /// <summary>
    /// Forwards a typed array to the non-generic ICollection.CopyTo.
    /// </summary>
    public void CopyTo(TrimPlane[] array, int index)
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
            // Casting before the throw means a wrong-typed value raises InvalidCastException
            // first.
            TrimPlane trimPlane = (TrimPlane)value;
            throw new InvalidOperationException();
        }
    }

    int IList.Add(object value)
    {
        // A non-TrimPlane value fails the cast with InvalidCastException before the typed Add
        // runs.
        return Add((TrimPlane)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains(TrimPlane value)
    {
        throw new InvalidOperationException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
        TrimPlane trimPlane = (TrimPlane)value;
        throw new InvalidOperationException();
    }

    public int IndexOf(TrimPlane value)
    {
        throw new InvalidOperationException();
    }

    int IList.IndexOf(object value)
    {
        TrimPlane trimPlane = (TrimPlane)value;
        throw new InvalidOperationException();
    }

    void IList.Insert(int index, object value)
    {
        // The cast fails for a non-TrimPlane value. Otherwise the call forwards to the typed
        // Insert, so positional insertion is supported here, unlike in the other two member
        // collections.
        Insert(index, (TrimPlane)value);
    }

    public void Remove(TrimPlane value)
    {
        throw new InvalidOperationException();
    }

    void IList.Remove(object value)
    {
        TrimPlane trimPlane = (TrimPlane)value;
        throw new InvalidOperationException();
    }

    public IEnumerator GetEnumerator()
    {
        return new TrimPlaneCollectionEnumerator(this);
    }

    [Category("Miscellaneous")]
    public unsafe TrimPlane this[int index]
    {
        get
        {
            // Bounds come from Count, so only indices 0 to Count - 1 reach GetTrimPlaneAt; -1 or
            // Count throws ArgumentOutOfRangeException.
            if (index >= 0 && index < Count)
            {
                global::AecsTrimPlane* impObj = NativeMethods.GetTrimPlaneAt(m_pMember.GetImpObj(), index);
                if (impObj != null)
                {
                    // The wrapper is created with autoDelete false, because the member still owns
                    // the native trim plane.
                    TrimPlane result = (TrimPlane)RXObject.Create((nint)impObj, false);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // A null native plane at an in-range index yields null rather than an exception.
                return null;
            }
            throw new ArgumentOutOfRangeException("index");
        }
        set
        {
            throw new InvalidOperationException();
        }
    }
}
