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
    // System.Collections.ICollection implementation
    //***********************************************************************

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
    // Public Add and System.Collections.IList.Add implementations
    //**********************************************************************

    public int Add (TrimPlane value)
    {
      unsafe
      {
        // Check the status of the unmanaged operation
        Interop.Check((int)NativeMethods.AddTrimPlane(m_pMember.GetImpObj(), value.GetImpObj()));

        // Take ownership away from .NET and pass it to the unmanaged DB
        Interop.SetAutoDelete(value, false);

        // Find out where the entry was added
        return Count - 1;
      }
    }

    //**********************************************************************
    // Public Insert and System.Collections.IList.Insert implementations
    //**********************************************************************

    public void Insert (int index, TrimPlane value)
    {
      unsafe
      {
        // The native insert accepts an index from 0 to Count and reports any other through its
        // status.
        Interop.Check((int)NativeMethods.InsertTrimPlane(m_pMember.GetImpObj(), index, value.GetImpObj()));

        // Take ownership away from .NET and pass it to the unmanaged DB
        Interop.SetAutoDelete(value, false);
      }
    }

    //**********************************************************************
    // Public Remove, RemoveAt and Clear implementations
    //**********************************************************************

    public void RemoveAt (int index)
    {
      unsafe
      {
        Interop.Check((int)NativeMethods.RemoveTrimPlaneAt(m_pMember.GetImpObj(), index));
      }
    }

    /// <summary>
    /// Removes all trim planes from the collection.
    /// </summary>
    public void Clear ()
    {
      unsafe
      {
        for (int i = Count - 1; i >= 0; i--)
        {
          Interop.Check((int)NativeMethods.RemoveTrimPlaneAt(m_pMember.GetImpObj(), i));
        }
      }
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
  }

  //**************************************************************************
  // MemberInterferenceCollection
  //**************************************************************************

  public sealed partial class MemberInterferenceCollection : IList
  {
    //***********************************************************************
    // System.Collections.ICollection implementation
    //***********************************************************************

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
  }

  //**************************************************************************
  // MemberBodyModifierCollection
  //**************************************************************************

  public sealed partial class MemberBodyModifierCollection : IList
  {
    //***********************************************************************
    // System.Collections.ICollection implementation
    //***********************************************************************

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
  }
}
