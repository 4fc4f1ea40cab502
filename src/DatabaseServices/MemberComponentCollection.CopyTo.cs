/*
 * Copies every component into a one-dimensional array, starting at the given index, after checking
 * the array's shape and room; each element is read through the collection's IList indexer.
 */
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
    // System.Collections.ICollection.CopyTo implementation
    //**********************************************************************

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
        // The index must fall inside the array even when the collection is empty, so an empty
        // array always throws here. With Count 3 and index 2, a length-4 array throws because 3 +
        // 2 > 4.
        throw new ArgumentException();
      }

      for (int i = 0; i < Count; i++)
      {
        // Array.SetValue throws if an element's type doesn't fit the array's element type.
        array.SetValue(((IList)this)[i], index + i);
      }
    }
  }
}
