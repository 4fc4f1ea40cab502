/*
 * Wraps a native body modifier and supplies an enumerator for its collection. Each property
 * fetches the native pointer with GetImpObj and calls the matching aecsp function. It passes any
 * status to Interop.Check, so a failure throws, and ends with GC.KeepAlive so the wrapper and its
 * native object stay alive through the call. Body is write-only, while ComponentId and
 * OperationType can be read and written. The enumerator walks a MemberBodyModifierCollection by
 * position and reads its Count afresh on each step.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsMemberBodyModifier")]
    public class MemberBodyModifier : Autodesk.Aec.DatabaseServices.ImpObject
    {
        internal unsafe AecsMemberBodyModifier* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pMEMBERBODYMODIFIER = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsMemberBodyModifier*)pMEMBERBODYMODIFIER;
        }

        protected internal MemberBodyModifier(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }

        [System.ComponentModel.Category("Geometry")]
        public unsafe Autodesk.Aec.Modeler.Body Body
        {
            set
            {
                AecsMemberBodyModifier* pMEMBERBODYMODIFIER = GetImpObj();
                // A null body is passed on as a null pointer; unlike the node and curve setters
                // elsewhere, this setter leaves the body's auto-delete setting unchanged.
                AModeler.Body* pBODY = ((value !=null) ? ((AModeler.Body*)value.UnmanagedObject.ToPointer()) : null);

                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberBodyModifier_SetBody(pMEMBERBODYMODIFIER, pBODY));

                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("General")]
        public unsafe short ComponentId
        {
            get
            {
                short componentId = (short)aecsp.aecsp_aecsMemberBodyModifier_ComponentId(GetImpObj());
                GC.KeepAlive(this);
                return componentId;
            }
            set
            {
                // The setter reinterprets the short as ushort, so -1 is passed as 65535; the
                // getter casts the native value back to short.
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberBodyModifier_SetComponentId(GetImpObj(), (ushort)value));

                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("General")]
        public unsafe Autodesk.Aec.Structural.DatabaseServices.MemberBodyModifierOperationType OperationType
        {
            get
            {
                AecsMemberBodyModifier.OperationType operationType = aecsp.aecsp_aecsMemberBodyModifier_OperationType(GetImpObj());
                GC.KeepAlive(this);
                // The native and managed enums are converted by numeric value, so their members
                // must keep matching values.
                return (Autodesk.Aec.Structural.DatabaseServices.MemberBodyModifierOperationType)(operationType);
            }
            set
            {
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberBodyModifier_SetOperationType(GetImpObj(), (AecsMemberBodyModifier.OperationType)value));
                GC.KeepAlive(this);
            }
        }
    }// class MemberBodyModifier


    class MemberBodyModifierCollectionEnumerator : System.Collections.IEnumerator
    {
        private Autodesk.Aec.Structural.DatabaseServices.MemberBodyModifierCollection m_col;
        private int m_i;

        object System.Collections.IEnumerator.Current  { get { return this.Current; } }

        public MemberBodyModifierCollectionEnumerator(Autodesk.Aec.Structural.DatabaseServices.MemberBodyModifierCollection col)
        {
            m_col = col;
            // Starting at -1 means Current is invalid until the first MoveNext.
            m_i = -1;
        }

        [System.ComponentModel.Category("Miscellaneous")]
        public Autodesk.Aec.Structural.DatabaseServices.MemberBodyModifier Current  { get { Autodesk.Aec.Structural.DatabaseServices.MemberBodyModifier ret = m_col[m_i]; GC.KeepAlive(this); return ret; } }

        [return: MarshalAs(UnmanagedType.Bool)]
        public virtual bool MoveNext()
        {
            m_i++;
            // Count is re-read on every step, so items added or removed mid-walk change where
            // iteration stops; no version check detects this.
            bool ret = m_i < m_col.Count;
            GC.KeepAlive(this);
            return ret;
        }

        public virtual void Reset()
        {
            m_i = -1;
        }
    }// class MemberBodyModifierCollectionEnumerator
}// namespace Autodesk.Aec.Structural.DatabaseServices
