using System;
using System.IO;
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Autodesk.Aec.Structural.DatabaseServices
{
  public sealed partial class TrimPlaneCollection : IList
  {
    //***********************************************************************
    // Constructor
    //***********************************************************************

    internal TrimPlaneCollection (Member pMember)
    {
      // The member is held by reference. Count and every other operation read the member's current
      // native data at the time of each call.
      m_pMember = pMember;
    }

    //***********************************************************************
    // System.Collections.ICollection implementation
    //***********************************************************************

    public void CopyTo (TrimPlane[] array, int index)
    {
      ((ICollection)this).CopyTo(array, index);
    }

    /// <summary>
    /// Unlike the component collection, rank and index faults here throw with a parameter name. The
    /// last check catches a destination too short to hold the whole collection.
    /// </summary>
    void ICollection.CopyTo (Array array, int index)
    {
      // Check inputs
      if (null == array)
      {
        throw new ArgumentNullException("array");
      }
      if (array.Rank != 1)
      {
        throw new ArgumentException(null, "array");
      }
      if ((index < 0)
        || (index >= array.Length))
      {
        // An index equal to the array length is rejected even when the collection is empty.
        // Copying an empty collection into an empty array therefore throws here.
        throw new ArgumentOutOfRangeException("index");
      }
      if ((Count + index) > array.Length)
      {
        // For example, with Count 4 and an array of length 6, index 2 fills slots 2 to 5, but
        // index 3 would need a seventh slot and throws.
        throw new ArgumentException();
      }

      for (int i = 0; i < Count; i++)
      {
        // Elements are taken through the IList indexer, so the copy only works as far as that
        // indexer does for this type.
        array.SetValue(((IList)this)[i], index + i);
      }
    }

    //**********************************************************************
    // System.Collections.ICollection additional implementation
    //**********************************************************************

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

    //**********************************************************************
    // System.Collections.IList additional implementation
    //**********************************************************************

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

    object IList.this[int i]
    {
      get
      {
        return this[i];
      }
      set
      {
        this[i] = (TrimPlane)(value);
      }
    }

    //**********************************************************************
    // Public Add and System.Collections.IList.Add implementations
    //**********************************************************************

    int IList.Add (object value)
    {
      // The cast runs first, so a value of the wrong type throws InvalidCastException before the
      // typed Add is reached.
      int index = Add((TrimPlane)(value));

      return index;
    }

    //**********************************************************************
    // Public Contains and System.Collections.IList.Contains implementations
    //**********************************************************************

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains (TrimPlane value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains (object value)
    {
      bool bValue = Contains((TrimPlane)(value));

      return bValue;
    }

    //**********************************************************************
    // Public IndexOf and System.Collections.IList.IndexOf implementations
    //**********************************************************************

    public int IndexOf (TrimPlane value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    int IList.IndexOf (object value)
    {
      int index = IndexOf((TrimPlane)(value));

      return index;
    }

    //**********************************************************************
    // Public Insert and System.Collections.IList.Insert implementations
    //**********************************************************************

    void IList.Insert (int index, object value)
    {
      Insert(index, (TrimPlane)(value));
    }

    //**********************************************************************
    // Public Remove and System.Collections.IList.Remove implementations
    //**********************************************************************

    void IList.Remove (object value)
    {
      Remove((TrimPlane)(value));
    }

    //**********************************************************************
    // Public Remove, RemoveAt and Clear implementations
    //**********************************************************************

    public void Remove (TrimPlane value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    //**********************************************************************
    // System.Collections.IEnumerable implementation
    //**********************************************************************

    public IEnumerator GetEnumerator ()
    {
      IEnumerator enumerator = new TrimPlaneCollectionEnumerator(this);

      return enumerator;
    }

    //**********************************************************************
    // Public properties: Count, this[]
    //**********************************************************************

    [Category("Miscellaneous")]
    public int Count
    {
      get
      {
        // The count is read straight from the member's native internal block at a fixed offset,
        // not through a native count call. The read depends on that block keeping its layout.
        unsafe
        {
          // The trim plane count is stored in the member's internal data
          return *(int*)((byte*)NativeMethods.GetMemberInternal(
            m_pMember.GetImpObj()) + 20 + 8);
        }
      }
    }

    [Category("Miscellaneous")]
    public TrimPlane this[int index]
    {
      set
      {
        // Dummy unimplemented method
        throw new System.InvalidOperationException();
      }
    }
  }

  //**************************************************************************
  // MemberInterferenceCollection
  //**************************************************************************

  public sealed partial class MemberInterferenceCollection : IList
  {
    //***********************************************************************
    // Constructor
    //***********************************************************************

    internal MemberInterferenceCollection (Member pMember)
    {
      // The member is held by reference. Interference counts and lookups always reflect its
      // current native state.
      m_pMember = pMember;
    }

    //***********************************************************************
    // System.Collections.ICollection implementation
    //***********************************************************************

    public void CopyTo (MemberInterference[] array, int index)
    {
      ((ICollection)this).CopyTo(array, index);
    }

    /// <summary>
    /// The checks follow the same order as the trim plane version: null, rank, index range, then
    /// capacity. Nothing is written until all of them pass.
    /// </summary>
    void ICollection.CopyTo (Array array, int index)
    {
      // Check inputs
      if (null == array)
      {
        throw new ArgumentNullException("array");
      }
      if (array.Rank != 1)
      {
        throw new ArgumentException(null, "array");
      }
      if ((index < 0)
        || (index >= array.Length))
      {
        throw new ArgumentOutOfRangeException("index");
      }
      if ((Count + index) > array.Length)
      {
        throw new ArgumentException();
      }

      for (int i = 0; i < Count; i++)
      {
        // Each slot receives a fresh non-owning wrapper from the indexer, or null where the native
        // pointer is null.
        array.SetValue(((IList)this)[i], index + i);
      }
    }

    //**********************************************************************
    // System.Collections.ICollection additional implementation
    //**********************************************************************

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

    //**********************************************************************
    // System.Collections.IList additional implementation
    //**********************************************************************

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

    object IList.this[int i]
    {
      get
      {
        return this[i];
      }
      set
      {
        // The value is cast first, so a wrong type fails with InvalidCastException before the
        // typed setter runs.
        this[i] = (MemberInterference)(value);
      }
    }

    //**********************************************************************
    // Public Add and System.Collections.IList.Add implementations
    //**********************************************************************

    int IList.Add (object value)
    {
      // The value is cast to MemberInterference here, so a wrong type throws before any native
      // call.
      int index = Add((MemberInterference)(value));

      return index;
    }

    //**********************************************************************
    // Public Contains and System.Collections.IList.Contains implementations
    //**********************************************************************

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains (MemberInterference value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains (object value)
    {
      bool bValue = Contains((MemberInterference)(value));

      return bValue;
    }

    //**********************************************************************
    // Public IndexOf and System.Collections.IList.IndexOf implementations
    //**********************************************************************

    public int IndexOf (MemberInterference value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    int IList.IndexOf (object value)
    {
      int index = IndexOf((MemberInterference)(value));

      return index;
    }

    //**********************************************************************
    // Public Insert and System.Collections.IList.Insert implementations
    //**********************************************************************

    public void Insert (int index, MemberInterference value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    void IList.Insert (int index, object value)
    {
      Insert(index, (MemberInterference)(value));
    }

    //**********************************************************************
    // Public Remove and System.Collections.IList.Remove implementations
    //**********************************************************************

    public void Remove (MemberInterference value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    void IList.Remove (object value)
    {
      Remove((MemberInterference)(value));
    }

    //**********************************************************************
    // System.Collections.IEnumerable implementation
    //**********************************************************************

    public IEnumerator GetEnumerator ()
    {
      IEnumerator enumerator = new MemberInterferenceCollectionEnumerator(this);

      return enumerator;
    }

    //**********************************************************************
    // Public properties: Count, this[]
    //**********************************************************************

    [Category("Miscellaneous")]
    public int Count
    {
      get
      {
        unsafe
        {
          // This is a live native count, re-read on every access, and it is not cached.
          return NativeMethods.GetInterferenceCount(m_pMember.GetImpObj());
        }
      }
    }

    [Category("Miscellaneous")]
    public MemberInterference this[int index]
    {
      get
      {
        unsafe
        {
          // Check if the index is right
          if ((index < 0)
            || (index >= NativeMethods.GetInterferenceCount(m_pMember.GetImpObj())))
          {
            // The index is bounded by the current native count, so GetInterferenceAt only ever
            // sees a valid position.
            throw new ArgumentOutOfRangeException("index");
          }

          MemberInterference item;

          // Retrieve the appropriate pointer
          AecsMemberInterference* ptr =
            NativeMethods.GetInterferenceAt(m_pMember.GetImpObj(), index);

          if (ptr != null)
          {
            // The false flag leaves ownership with the member, so disposing the returned wrapper
            // does not delete the interference.
            item = (MemberInterference)RXObject.Create(
              new IntPtr(ptr), false);
          }
          else
          {
            item = null;
          }

          return item;
        }
      }

      set
      {
        // Dummy unimplemented method
        throw new System.InvalidOperationException();
      }
    }

    //**********************************************************************
    // Public Remove, RemoveAt and Clear implementations
    //**********************************************************************

    public void RemoveAt (int index)
    {
      unsafe
      {
        // No managed bounds check is made. An out-of-range index is reported by the native status,
        // and Check turns that status into an exception.
        Interop.Check((int)NativeMethods.RemoveInterferenceAt(m_pMember.GetImpObj(), index));
      }
    }

    /// <summary>
    /// Removes all interferences from the collection.
    /// </summary>
    public void Clear ()
    {
      unsafe
      {
        // Removal runs from last to first so the remaining indices stay valid. A failed removal
        // throws and leaves the earlier interferences in place.
        for (int i = NativeMethods.GetInterferenceCount(m_pMember.GetImpObj()) - 1; i >= 0; i--)
        {
          Interop.Check((int)NativeMethods.RemoveInterferenceAt(m_pMember.GetImpObj(), i));
        }
      }
    }
  }

  //**************************************************************************
  // MemberBodyModifierCollection
  //**************************************************************************

  public sealed partial class MemberBodyModifierCollection : IList
  {
    //***********************************************************************
    // Constructor
    //***********************************************************************

    internal MemberBodyModifierCollection (Member pMember)
    {
      // The member is held by reference. All body modifier reads and writes act on its live native
      // data.
      m_pMember = pMember;
    }

    //***********************************************************************
    // System.Collections.ICollection implementation
    //***********************************************************************

    public void CopyTo (MemberBodyModifier[] array, int index)
    {
      ((ICollection)this).CopyTo(array, index);
    }

    /// <summary>
    /// The checks match the other member collections: null, rank, index range, then whether Count
    /// items fit from index onward.
    /// </summary>
    void ICollection.CopyTo (Array array, int index)
    {
      // Check inputs
      if (null == array)
      {
        throw new ArgumentNullException("array");
      }
      if (array.Rank != 1)
      {
        throw new ArgumentException(null, "array");
      }
      if ((index < 0)
        || (index >= array.Length))
      {
        throw new ArgumentOutOfRangeException("index");
      }
      if ((Count + index) > array.Length)
      {
        throw new ArgumentException();
      }

      for (int i = 0; i < Count; i++)
      {
        // Copying goes through the IList indexer, giving each slot a non-owning wrapper.
        array.SetValue(((IList)this)[i], index + i);
      }
    }

    //**********************************************************************
    // System.Collections.ICollection additional implementation
    //**********************************************************************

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

    //**********************************************************************
    // System.Collections.IList additional implementation
    //**********************************************************************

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

    object IList.this[int i]
    {
      get
      {
        return this[i];
      }
      set
      {
        this[i] = (MemberBodyModifier)(value);
      }
    }

    //**********************************************************************
    // Public Add and System.Collections.IList.Add implementations
    //**********************************************************************

    public int Add (MemberBodyModifier value)
    {
      unsafe
      {
        int index;

        // Check the status of the unmanaged operation
        IntPtr pObj = value.UnmanagedObject;
        // The native add is checked before ownership is handed over. If the add fails, Check
        // throws and the managed wrapper still owns, and will free, the modifier. Once the add
        // succeeds, the wrapper stops auto-deleting, because the member now holds the object.
        Interop.Check((int)NativeMethods.AddBodyModifier(m_pMember.GetImpObj(), (AecsMemberBodyModifier*)pObj.ToPointer()));

        // Take ownership away from .NET and pass it to the unmanaged DB
        Interop.SetAutoDelete((DisposableWrapper)(value), false);

        // Find out where the entry was added
        index = Count - 1;

        // Return the index
        return index;
      }
    }

    int IList.Add (object value)
    {
      // The cast runs first, so a wrong type fails with InvalidCastException and nothing is added.
      int index = Add((MemberBodyModifier)(value));

      return index;
    }

    //**********************************************************************
    // Public Contains and System.Collections.IList.Contains implementations
    //**********************************************************************

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains (MemberBodyModifier value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains (object value)
    {
      bool bValue = Contains((MemberBodyModifier)(value));

      return bValue;
    }

    //**********************************************************************
    // Public IndexOf and System.Collections.IList.IndexOf implementations
    //**********************************************************************

    public int IndexOf (MemberBodyModifier value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    int IList.IndexOf (object value)
    {
      int index = IndexOf((MemberBodyModifier)(value));

      return index;
    }

    //**********************************************************************
    // Public Insert and System.Collections.IList.Insert implementations
    //**********************************************************************

    public void Insert (int index, MemberBodyModifier value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    void IList.Insert (int index, object value)
    {
      Insert(index, (MemberBodyModifier)(value));
    }

    //**********************************************************************
    // Public Remove and System.Collections.IList.Remove implementations
    //**********************************************************************

    public void Remove (MemberBodyModifier value)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    void IList.Remove (object value)
    {
      Remove((MemberBodyModifier)(value));
    }

    //**********************************************************************
    // System.Collections.IEnumerable implementation
    //**********************************************************************

    public IEnumerator GetEnumerator ()
    {
      IEnumerator enumerator = new MemberBodyModifierCollectionEnumerator(this);

      return enumerator;
    }

    //**********************************************************************
    // Public properties: Count, this[]
    //**********************************************************************

    [Category("Miscellaneous")]
    public int Count
    {
      get
      {
        unsafe
        {
          // This is a live native count. Add relies on it, taking Count minus one as the new
          // entry's position.
          return NativeMethods.GetBodyModifierCount(m_pMember.GetImpObj());
        }
      }
    }

    [Category("Miscellaneous")]
    public MemberBodyModifier this[int index]
    {
      get
      {
        unsafe
        {
          // Check if the index is right
          if ((index < 0)
            || (index >= NativeMethods.GetBodyModifierCount(m_pMember.GetImpObj())))
          {
            // The index is checked against the current native count before GetBodyModifierAt is
            // called.
            throw new ArgumentOutOfRangeException("index");
          }

          MemberBodyModifier item;

          // Retrieve the appropriate pointer
          AecsMemberBodyModifier* ptr =
            NativeMethods.GetBodyModifierAt(m_pMember.GetImpObj(), index);

          if (ptr != null)
          {
            // The wrapper is created with the false flag and does not own the modifier, which
            // stays owned by the member.
            item = (MemberBodyModifier)RXObject.Create(
              new IntPtr(ptr), false);
          }
          else
          {
            item = null;
          }

          return item;
        }
      }

      set
      {
        // Dummy unimplemented method
        throw new System.InvalidOperationException();
      }
    }

    //**********************************************************************
    // Public Remove, RemoveAt and Clear implementations
    //**********************************************************************

    public void RemoveAt (int index)
    {
      unsafe
      {
        // The index is passed through unchecked. Native code validates it, and Check raises any
        // failing status.
        Interop.Check((int)NativeMethods.RemoveBodyModifierAt(m_pMember.GetImpObj(), index));
      }
    }

    /// <summary>
    /// Removes all body modifiers from the collection.
    /// </summary>
    public void Clear ()
    {
      unsafe
      {
        // Removal runs from the highest index down so that each remaining index stays valid. The
        // first failure throws and stops the loop, leaving the lower entries in place.
        for (int i = NativeMethods.GetBodyModifierCount(m_pMember.GetImpObj()) - 1; i >= 0; i--)
        {
          Interop.Check((int)NativeMethods.RemoveBodyModifierAt(m_pMember.GetImpObj(), i));
        }
      }
    }
  }
}
