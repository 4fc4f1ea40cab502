/*
 * Enumerates a TrimPlaneCollection by position. m_i begins at -1, and MoveNext increments it and
 * returns whether it is still below the collection's Count, read fresh on each call. Current
 * fetches item m_i through the collection's indexer, and Reset moves back before the first item.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    class TrimPlaneCollectionEnumerator : System.Collections.IEnumerator
    {
        private Autodesk.Aec.Structural.DatabaseServices.TrimPlaneCollection m_col;
        private int m_i;

        object System.Collections.IEnumerator.Current  { get { return this.Current; } }

        public TrimPlaneCollectionEnumerator(Autodesk.Aec.Structural.DatabaseServices.TrimPlaneCollection col)
        {
            m_col = col;
            m_i = -1;
        }

        [System.ComponentModel.Category("Miscellaneous")]
        public Autodesk.Aec.Structural.DatabaseServices.TrimPlane Current  { get { Autodesk.Aec.Structural.DatabaseServices.TrimPlane ret = m_col[m_i]; GC.KeepAlive(this); return ret; } }

        [return: MarshalAs(UnmanagedType.Bool)]
        public virtual bool MoveNext()
        {
            m_i++;
            bool ret = m_i < m_col.Count;
            GC.KeepAlive(this);
            return ret;
        }

        public virtual void Reset()
        {
            m_i = -1;
        }
    }// class TrimPlaneCollectionEnumerator
}// namespace Autodesk.Aec.Structural.DatabaseServices
