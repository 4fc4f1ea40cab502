/*
 * Wraps a native node id made of a relative end and a short index, with a getter and a setter for
 * each. Every access fetches the native pointer and calls the matching aecsp function. Setter
 * status goes to Interop.Check, and each access ends with GC.KeepAlive.
 * MemberNodeComponent.ReferenceNodeId takes instances of this class.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsMemberNodeId")]
    public class MemberNodeId : Autodesk.Aec.DatabaseServices.ImpObject
    {
        internal unsafe AecsMemberNodeId* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pMEMBERNODEID = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsMemberNodeId*)pMEMBERNODEID;
        }

        protected internal MemberNodeId(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }

        [System.ComponentModel.Category("General")]
        public unsafe Autodesk.Aec.Structural.DatabaseServices.RelativeEnd RelativeEnd
        {
            get
            {
                AecsMemberNodeId.RelativeEnd relativeEnd = aecsp.aecsp_aecsMemberNodeId_RelativeEnd(GetImpObj());
                GC.KeepAlive(this);
                // The native and managed RelativeEnd enums are converted by numeric value, so
                // their members must keep matching values.
                return (Autodesk.Aec.Structural.DatabaseServices.RelativeEnd)(relativeEnd);
            }
            set
            {
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberNodeId_SetRelativeEnd(GetImpObj(), (AecsMemberNodeId.RelativeEnd)value));
                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("General")]
        public unsafe short Index
        {
            get
            {
                short index = aecsp.aecsp_aecsMemberNodeId_Index(GetImpObj());
                GC.KeepAlive(this);
                return index;
            }
            set
            {
                // Index is passed unchanged as a short, with no range check before the native
                // call.
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberNodeId_SetIndex(GetImpObj(), value));
                GC.KeepAlive(this);
            }
        }
    }// class MemberNodeId
}// namespace Autodesk.Aec.Structural.DatabaseServices
