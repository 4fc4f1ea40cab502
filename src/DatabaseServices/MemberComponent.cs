/*
 * Wraps a native member component, one of the parts a member style holds, with start and end node
 * shapes, offsets at each end, a priority and a name. Setters pass values through aecsp calls
 * whose status goes to Interop.Check, which throws on failure. Each access ends with GC.KeepAlive
 * so the native object outlives the call. The node setters hand over the node's native object by
 * turning off its auto-delete after the call succeeds. The two extents methods let native code
 * fill a freshly allocated managed BoundBox2d for a chosen detail level.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsMemberComponent")]
    public class MemberComponent : Autodesk.Aec.DatabaseServices.ImpObject
    {
        internal unsafe AecsMemberComponent* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pMEMBERCOMPONENT = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsMemberComponent*)pMEMBERCOMPONENT;
        }

        protected internal MemberComponent(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }

        [System.ComponentModel.Category("Start Shape")]
        public unsafe Autodesk.Aec.Structural.DatabaseServices.MemberNodeComponent StartNode
        {
            set
            {
                AecsMemberComponent* pMEMBERCOMPONENT = GetImpObj();
                // value is required: its native pointer is read straight away, so null throws
                // NullReferenceException before any native call.
                AecsMemberNodeComponent* pNode = value.GetImpObj();

                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberComponent_SetStartNode(pMEMBERCOMPONENT, pNode));

                // Auto-delete is turned off only after Check succeeds, so a rejected node stays
                // under its wrapper's auto-delete; after success, disposing the node wrapper no
                // longer deletes the native node.
                Autodesk.AutoCAD.Runtime.Interop.SetAutoDelete(value, false);
                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("End Shape")]
        public unsafe Autodesk.Aec.Structural.DatabaseServices.MemberNodeComponent EndNode
        {
            set
            {
                AecsMemberComponent* pMEMBERCOMPONENT = GetImpObj();
                AecsMemberNodeComponent* pNode = value.GetImpObj();

                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberComponent_SetEndNode(pMEMBERCOMPONENT, pNode));

                // This is the same handover as StartNode: Check runs first, then auto-delete is
                // turned off.
                Autodesk.AutoCAD.Runtime.Interop.SetAutoDelete(value, false);
                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("General")]
        public unsafe string Name
        {
            get
            {
                // The native string is copied into a new managed string, read up to its first null
                // character.
                string name = new string(aecsp.aecsp_aecsMemberComponent_Name(GetImpObj()));
                GC.KeepAlive(this);
                return name;
            }
        }

        [System.ComponentModel.Category("General")]
        public unsafe short Priority
        {
            set
            {
                // The short is reinterpreted as ushort, so a negative priority such as -1 reaches
                // native code as 65535; there is no getter.
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberComponent_SetPriority(GetImpObj(), (ushort)value));

                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("Start Shape")]
        [UnitType(UnitType.Distance)]
        public unsafe double StartOffset
        {
            get
            {
                // The value is the native double unchanged; UnitType only tags it as a distance.
                double length = aecsp.aecsp_aecsMemberComponent_StartOffset(GetImpObj());
                GC.KeepAlive(this);
                return length;
            }
            set
            {
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberComponent_SetStartOffset(GetImpObj(), value));
                GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.Category("End Shape")]
        [UnitType(UnitType.Distance)]
        public unsafe double EndOffset
        {
            get
            {
                double length = aecsp.aecsp_aecsMemberComponent_EndOffset(GetImpObj());
                GC.KeepAlive(this);
                return length;
            }
            set
            {
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberComponent_SetEndOffset(GetImpObj(), value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Allocates a managed box and lets native code fill it in place through its pointer.
        /// </summary>
        public unsafe Autodesk.Aec.Geometry.BoundBox2d ExtentsAtStart(Autodesk.Aec.Structural.DetailLevel detailLevel)
        {
            Autodesk.Aec.Geometry.BoundBox2d ptr = new Autodesk.Aec.Geometry.BoundBox2d();

            AecsMemberComponent* pMEMBERCOMPONENT = GetImpObj();
            AecAecGe.AecGeBoundBox2d* pEXTENTS = (AecAecGe.AecGeBoundBox2d*)ptr.UnmanagedObject.ToPointer();

            // detailLevel is cast to the native enum by numeric value; on a failure status Check
            // throws and the partly filled box is never returned.
            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberComponent_ExtentsAtStart(pMEMBERCOMPONENT, (AecStructural.DetailLevel)detailLevel, pEXTENTS));

            GC.KeepAlive(this);
            return ptr;
        }
        /// <summary>
        /// Works the same way as ExtentsAtStart, but asks native code for the extents at the end.
        /// </summary>
        public unsafe Autodesk.Aec.Geometry.BoundBox2d ExtentsAtEnd(Autodesk.Aec.Structural.DetailLevel detailLevel)
        {
            Autodesk.Aec.Geometry.BoundBox2d ptr = new Autodesk.Aec.Geometry.BoundBox2d();

            AecsMemberComponent* pMEMBERCOMPONENT = GetImpObj();
            AecAecGe.AecGeBoundBox2d* pEXTENTS = (AecAecGe.AecGeBoundBox2d*)ptr.UnmanagedObject.ToPointer();

            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberComponent_ExtentsAtEnd(pMEMBERCOMPONENT, (AecStructural.DetailLevel)detailLevel, pEXTENTS));

            GC.KeepAlive(this);
            return ptr;
        }
    }// class MemberComponent
}
