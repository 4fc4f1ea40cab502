/*
 * Presents a member style's components as a non-generic IList whose storage is the native style
 * itself. Nothing is cached, so Count, the indexer, RemoveAt and Clear ask the style for its
 * component count on each call. Only appending, reading by index or ID, removing by index,
 * clearing and swapping reach native code; Contains, IndexOf, Remove, Insert and setting by index
 * throw InvalidOperationException. Each read returns a new wrapper that does not own the native
 * component. Enumeration goes through MemberComponentEnumerator, which uses Count and the indexer
 * on each step.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public sealed partial class MemberComponentCollection : System.Collections.IList
    {
        /// <summary>
        /// This is the style whose native component list backs the collection; every call goes
        /// through its GetImpObj.
        /// </summary>
        private Autodesk.Aec.Structural.DatabaseServices.MemberStyle m_pInstance;

        internal MemberComponentCollection(Autodesk.Aec.Structural.DatabaseServices.MemberStyle pInstance)
        {
            m_pInstance = pInstance;
        }

        public void CopyTo(Autodesk.Aec.Structural.DatabaseServices.MemberComponent[] array, int start)
        {
            ((ICollection)this).CopyTo(array, start);
        }

        /// <summary>
        /// SyncRoot is null and IsSynchronized is false, so callers cannot lock on this collection
        /// through ICollection.
        /// </summary>
        object ICollection.SyncRoot  { get { return null; } }

        bool ICollection.IsSynchronized  { [return: MarshalAs(UnmanagedType.Bool)] get { return false; } }

        /// <summary>
        /// The collection reports itself as neither fixed-size nor read-only, though only Add,
        /// RemoveAt and Clear change its contents.
        /// </summary>
        bool IList.IsFixedSize  { [return: MarshalAs(UnmanagedType.Bool)] get { return false; } }

        bool IList.IsReadOnly  { [return: MarshalAs(UnmanagedType.Bool)] get { return false; } }

        /// <summary>
        /// The object indexer casts to MemberComponent, so a value of another type throws
        /// InvalidCastException before the setter's InvalidOperationException.
        /// </summary>
        object IList.this[int index] { get { return this[index]; } set { this[index] = ((Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(value)); } }

        /// <summary>
        /// Returns the new item's index, which is the new count minus one, since the style appends
        /// the component.
        /// </summary>
        public unsafe int Add(Autodesk.Aec.Structural.DatabaseServices.MemberComponent item)
        {
            AecsDbMemberStyle* pMEMBERSTYLE = m_pInstance.GetImpObj();
            AecsMemberComponent* pCOMPONENT = item.GetImpObj();

            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberStyle_AddComponent(pMEMBERSTYLE, pCOMPONENT));

            // Ownership passes only after Check succeeds; if the style rejects the component, the
            // item keeps its auto-delete.
            Autodesk.AutoCAD.Runtime.Interop.SetAutoDelete(item, false);

            // For example, a style holding 2 components returns 2 here, because the count has
            // become 3.
            int num = aecsp.aecsp_aecsDbMemberStyle_ComponentCount(m_pInstance.GetImpObj()) - 1;
            GC.KeepAlive(this);
            return num;
        }

        int IList.Add(object value)
        {
            return Add((Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(value));
        }

        [return: MarshalAs(UnmanagedType.Bool)]
        public bool Contains(Autodesk.Aec.Structural.DatabaseServices.MemberComponent value)
        {
            throw new System.InvalidOperationException();
        }

        public int IndexOf(Autodesk.Aec.Structural.DatabaseServices.MemberComponent value)
        {
            throw new System.InvalidOperationException();
        }

        public void Remove(Autodesk.Aec.Structural.DatabaseServices.MemberComponent value)
        {
            throw new System.InvalidOperationException();
        }

        [return: MarshalAs(UnmanagedType.Bool)]
        bool IList.Contains(object value)
        {
            return Contains((Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(value));
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(value));
        }

        public void Insert(int index, Autodesk.Aec.Structural.DatabaseServices.MemberComponent item)
        {
            throw new System.InvalidOperationException();
        }
        void IList.Insert(int index, object value)
        {
            Autodesk.Aec.Structural.DatabaseServices.MemberComponent temp = (Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(value);
            // The cast runs first, so a non-component value throws InvalidCastException, while any
            // MemberComponent or null reaches the InvalidOperationException.
            throw new System.InvalidOperationException();
        }

        void IList.Remove(object value)
        {
            Remove((Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(value));
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new Autodesk.Aec.Structural.DatabaseServices.MemberComponentEnumerator(this);
        }

        [System.ComponentModel.Category("Miscellaneous")]
        public unsafe int Count
        {
            get
            {
                int num = aecsp.aecsp_aecsDbMemberStyle_ComponentCount(m_pInstance.GetImpObj());
                GC.KeepAlive(this);
                return num;
            }
        }

        [System.ComponentModel.Category("Miscellaneous")]
        public unsafe Autodesk.Aec.Structural.DatabaseServices.MemberComponent this[int index]
        {
            get
            {
                // Valid indexes run from 0 to count minus 1; with 3 components, an index of -1 or
                // 3 throws ArgumentOutOfRangeException.
                if (index >= 0 && index < aecsp.aecsp_aecsDbMemberStyle_ComponentCount(m_pInstance.GetImpObj()))
                {
                    AecsMemberComponent* pReturnValue = aecsp.aecsp_aecsDbMemberStyle_GetComponent(m_pInstance.GetImpObj(), index);
                    if (pReturnValue != null)
                    {
                        // Passing false makes a wrapper whose disposal leaves the native component
                        // alone.
                        Autodesk.Aec.Structural.DatabaseServices.MemberComponent returnValue = (Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(Autodesk.AutoCAD.Runtime.RXObject.Create((System.IntPtr)(pReturnValue), (false)));
                        GC.KeepAlive(this);
                        return returnValue;
                    }
                    else
                    {
                        GC.KeepAlive(this);
                        // A null native pointer for an in-range index yields null rather than an
                        // exception.
                        return null;
                    }
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("index");
                }
            }
            set
            {
                throw new System.InvalidOperationException();
            }
        }

        public unsafe void RemoveAt(int index)
        {
            // This uses the same bound as the indexer, checked against a fresh count.
            if (index >= 0 && index < aecsp.aecsp_aecsDbMemberStyle_ComponentCount(m_pInstance.GetImpObj()))
            {
                // The status from RemoveComponent is passed to Check here, as in Clear.
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberStyle_RemoveComponent(m_pInstance.GetImpObj(), index));
                GC.KeepAlive(this);
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("index");
            }
        }

        public unsafe void Clear()
        {
            // Removes from the last index down so each remaining index stays valid: with 3
            // components it removes 2, then 1, then 0. The count is read once, and if Check throws
            // partway, the lower-indexed components remain.
            for(int index = aecsp.aecsp_aecsDbMemberStyle_ComponentCount(m_pInstance.GetImpObj()) - 1;
                index >= 0;
                index--) {
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberStyle_RemoveComponent(m_pInstance.GetImpObj(), index));
            }
            GC.KeepAlive(this);
        }

        public unsafe Autodesk.Aec.Structural.DatabaseServices.MemberComponent GetComponent(short id)
        {
            // Looks up by component ID, not by position; the short becomes ushort, so -1 asks for
            // ID 65535. Returns null when no component matches.
            AecsMemberComponent* pReturnValue = aecsp.aecsp_aecsDbMemberStyle_GetComponentByID(m_pInstance.GetImpObj(), (ushort)id);

            if (pReturnValue != null)
            {
                Autodesk.Aec.Structural.DatabaseServices.MemberComponent returnValue = (Autodesk.Aec.Structural.DatabaseServices.MemberComponent)(Autodesk.AutoCAD.Runtime.RXObject.Create((System.IntPtr)(pReturnValue), (false)));
                GC.KeepAlive(this);
                return returnValue;
            }
            else
            {
                GC.KeepAlive(this);
                return null;
            }
        }

        public unsafe void SwapComponents(int index1, int index2)
        {
            // There is no managed bounds check here; native code judges both indexes.
            Acad.ErrorStatus result = aecsp.aecsp_aecsDbMemberStyle_SwapComponent(m_pInstance.GetImpObj(), index1, index2);

            // InvalidInput becomes IndexOutOfRangeException, unlike the
            // ArgumentOutOfRangeException from the indexer and RemoveAt; any other status goes to
            // Check, which throws on failure.
            if (result != Acad.ErrorStatus.InvalidInput)
            {
                Autodesk.AutoCAD.Runtime.Interop.Check((int)result);
            }
            else
            {
                throw new System.IndexOutOfRangeException();
            }
            GC.KeepAlive(this);
        }

    }// class MemberComponentCollection
}
