using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
  //**************************************************************************
  // MemberComponentCollection
  //**************************************************************************

  public sealed partial class MemberComponentCollection : IList
  {
    //**********************************************************************
    // Constructor
    //**********************************************************************

    internal MemberComponentCollection (MemberStyle pInstance)
    {
      // The style is held by reference, not copied. Every count, lookup and removal below reads
      // the style's native data at the moment of the call, so changes made through other paths
      // show up at once.
      m_pInstance = pInstance;
    }

    //**********************************************************************
    // System.Collections.ICollection.CopyTo implementation
    //**********************************************************************

    public void CopyTo (MemberComponent[] array, int start)
    {
      ((ICollection)this).CopyTo(array, start);
    }

    /// <summary>
    /// Both the typed CopyTo and ICollection callers land here. All checks run before any element
    /// is written, so a call that throws leaves the destination array untouched.
    /// </summary>
    void ICollection.CopyTo (Array array, int index)
    {
      // Check inputs
      if (null == array)
      {
        throw new ArgumentNullException("array");
      }
      if (index < 0)
      {
        // Start is out of range
        throw new ArgumentOutOfRangeException("start");
      }

      // Could be multi-dim or wrong-dim
      // Could have an offset
      // Could be destination is too small
      if (array.Rank != 1
        || (index >= array.Length)
        || ((this.Count + index) > array.Length))
      {
        // This covers a multi-dimensional array, a start index past the end, and a destination too
        // short for the whole collection. For example, with Count 3 and an array of length 5,
        // index 2 fills slots 2 to 4, but index 3 would need slot 5 and throws here.
        throw new ArgumentException();
      }

      // Count is read again from native data on each pass. The copy assumes the style's components
      // do not change while the loop runs.
      for (int i = 0; i < Count; i++)
      {
        // Each element goes through the IList indexer, so every slot gets a new wrapper. Where the
        // native pointer is null, the slot receives null.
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
        this[i] = (MemberComponent)(value);
      }
    }

    //**********************************************************************
    // Public Add and System.Collections.IList.Add implementations
    //**********************************************************************

    public unsafe int Add (MemberComponent item)
    {
      // Check the status of the unmanaged operation
      Interop.Check((int)NativeMethods.AddMemberComponent(m_pInstance.GetImpObj(), item.GetImpObj()));

      // Take ownership away from .NET and pass it to the unmanaged DB
      Interop.SetAutoDelete(item, false);

      // Find out where the entry was added
      int index = NativeMethods.GetMemberComponentCount(m_pInstance.GetImpObj()) - 1;

      // Return the index
      return index;
    }

    int IList.Add (object value)
    {
      // A value that is not a MemberComponent fails with InvalidCastException at this cast, before
      // anything reaches native code.
      int index = Add((MemberComponent)(value));

      return index;
    }

    //**********************************************************************
    // Public Contains and System.Collections.IList.Contains implementations
    //**********************************************************************

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains (object value)
    {
      bool bValue = Contains((MemberComponent)(value));

      return bValue;
    }

    //**********************************************************************
    // Public IndexOf and System.Collections.IList.IndexOf implementations
    //**********************************************************************

    int IList.IndexOf (object value)
    {
      int index = IndexOf((MemberComponent)(value));

      return index;
    }

    //**********************************************************************
    // Public Insert and System.Collections.IList.Insert implementations
    //**********************************************************************

    public void Insert (int index, MemberComponent item)
    {
      // Dummy unimplemented method
      throw new System.InvalidOperationException();
    }

    void IList.Insert (int index, object value)
    {
      Insert(index, (MemberComponent)(value));
    }

    //**********************************************************************
    // Public Remove and System.Collections.IList.Remove implementations
    //**********************************************************************
    void IList.Remove (object value)
    {
      Remove((MemberComponent)(value));
    }

    //**********************************************************************
    // System.Collections.IEnumerable implementation
    //**********************************************************************

    public IEnumerator GetEnumerator ()
    {
      IEnumerator enumerator = new MemberComponentEnumerator(this);

      return enumerator;
    }

    //**********************************************************************
    // Public properties: Count, this[]
    //**********************************************************************

    /// <summary>
    /// Gets the current number of elements in the collection
    /// </summary>
    [Category("Miscellaneous")]
    public unsafe int Count 
    { 
      get
      {
        // The value is not cached. Each read asks the style for its current native component
        // count.
        return NativeMethods.GetMemberComponentCount(m_pInstance.GetImpObj());
      }
    }

    /// <summary>
    /// Gets the item at a specified index.
    /// </summary>
    /// <param name="index">Index of item in question</param>
    [Category("Miscellaneous")]
    public unsafe MemberComponent this[int index]
    {
      get
      {
        // Check if the index is right
        if ((index < 0) || (index >= NativeMethods.GetMemberComponentCount(m_pInstance.GetImpObj())))
        {
          // The index is checked against the live native count before the native lookup. Negative
          // or past-the-end indices therefore never reach GetMemberComponentAt.
          throw new ArgumentOutOfRangeException("index");
        }

        MemberComponent item;

        // Retrieve the appropriate pointer
        AecsMemberComponent* ptr = NativeMethods.GetMemberComponentAt(m_pInstance.GetImpObj(), index);

        if (ptr != null)
        {
          // The false flag makes the wrapper a non-owning view. Disposing it leaves the component
          // inside the style intact.
          item = (MemberComponent)RXObject.Create(new IntPtr(ptr), false);
        }
        else
        {
          item = null;
        }

        return item;
      }
    }

    //**********************************************************************
    // Public Remove, RemoveAt and Clear implementations
    //**********************************************************************

    public unsafe void RemoveAt (int index)
    {
      // Check if the index is right
      if ((index < 0)
        || (index >= NativeMethods.GetMemberComponentCount(m_pInstance.GetImpObj())))
      {
        // The same bounds rule as the indexer applies. The removal status itself is not passed to
        // Interop.Check here, unlike in Clear.
        throw new ArgumentOutOfRangeException("index");
      }

      // Remove the component
      NativeMethods.RemoveMemberComponentAt(m_pInstance.GetImpObj(), index);
    }

    /// <summary>
    /// Removes all components from the collection.
    /// </summary>
    public unsafe void Clear ()
    {
      // Removal runs from the highest index down, so the indices still to be visited never shift.
      // Counting upward would skip every other entry as later items move down. If a removal fails,
      // Check throws and the lower-indexed components remain in place.
      for (int i = NativeMethods.GetMemberComponentCount(m_pInstance.GetImpObj()) - 1; i >= 0; i--)
      {
        Interop.Check((int)NativeMethods.RemoveMemberComponentAt(m_pInstance.GetImpObj(), i));
      }
    }

    //**********************************************************************
    // Public GetComponent and SwapComponents
    //**********************************************************************

    public unsafe MemberComponent GetComponent (short id)
    {
      // The lookup is by component id, not by position. The short is reinterpreted as UInt16, so
      // negative ids map to the upper half of that range. An id with no match returns null rather
      // than throwing.
      MemberComponent item;

      // Retrieve the appropriate pointer
      AecsMemberComponent* ptr = NativeMethods.GetMemberComponentById(m_pInstance.GetImpObj(), (UInt16)id);

      if (ptr != null)
      {
        item = (MemberComponent)RXObject.Create(new IntPtr(ptr), false);
      }
      else
      {
        item = null;
      }

      return item;
    }

    public unsafe void SwapComponents (int index1, int index2)
    {
      // No managed bounds check is made here. Both indices go straight to the native swap, which
      // reports bad input through its status.
      Acad.ErrorStatus es = NativeMethods.SwapMemberComponents(m_pInstance.GetImpObj(), index1, index2);

      if (es == Acad.ErrorStatus.eInvalidInput)
      {
        // An invalid-input status is turned into IndexOutOfRangeException, so callers see a bounds
        // error rather than a generic native status exception.
        throw new IndexOutOfRangeException();
      }

      // Check the result just in case
      Interop.Check((int)(es));
    }
  }
}
