/*
 * Walks a MemberInterferenceCollection by position. m_i starts at -1, and MoveNext increments it
 * and reports whether it is below the collection's current Count. Current returns the item at m_i
 * through the collection's indexer, and Reset moves back to before the first item.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    class MemberInterferenceCollectionEnumerator : System.Collections.IEnumerator
    {
        private Autodesk.Aec.Structural.DatabaseServices.MemberInterferenceCollection m_col;
        private int m_i;

        object System.Collections.IEnumerator.Current  { get { return this.Current; } }

        public MemberInterferenceCollectionEnumerator(Autodesk.Aec.Structural.DatabaseServices.MemberInterferenceCollection col)
        {
            m_col = col;
            m_i = -1;
        }

        [System.ComponentModel.Category("Miscellaneous")]
        public Autodesk.Aec.Structural.DatabaseServices.MemberInterference Current  { get { Autodesk.Aec.Structural.DatabaseServices.MemberInterference ret = m_col[m_i]; GC.KeepAlive(this); return ret; } }

        [return: MarshalAs(UnmanagedType.Bool)]
        public virtual bool MoveNext()
        {
            m_i++;
            // Count is read on every call, so removing items during the walk can end it early;
            // nothing checks for such changes.
            bool ret = m_i < m_col.Count;
            GC.KeepAlive(this);
            return ret;
        }

        public virtual void Reset()
        {
            m_i = -1;
        }
    }// class MemberInterferenceCollectionEnumerator
}// namespace Autodesk.Aec.Structural.DatabaseServices
