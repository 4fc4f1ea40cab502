/*
 * Enumerates a MemberComponentCollection by position. m_i starts before the first item, and
 * MoveNext advances it and compares it with the live Count. Current fetches that index through the
 * collection's indexer, yielding a fresh non-owning wrapper each time.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    class MemberComponentEnumerator : System.Collections.IEnumerator
    {
        private Autodesk.Aec.Structural.DatabaseServices.MemberComponentCollection m_col;
        private int m_i;

        object System.Collections.IEnumerator.Current  { get { return this.Current; } }

        public MemberComponentEnumerator(Autodesk.Aec.Structural.DatabaseServices.MemberComponentCollection col)
        {
            m_col = col;
            m_i = -1;
        }

        [System.ComponentModel.Category("Miscellaneous")]
        public Autodesk.Aec.Structural.DatabaseServices.MemberComponent Current  { get { Autodesk.Aec.Structural.DatabaseServices.MemberComponent ret = m_col[m_i]; GC.KeepAlive(this); return ret; } }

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
    }// class MemberComponentEnumerator
}// namespace Autodesk.Aec.Structural.DatabaseServices
