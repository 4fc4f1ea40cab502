/*
 * Wraps a native node component, the kind of object MemberComponent accepts for its start and end
 * nodes. Its setters for reference node, scale, rotation and mirror each pass the value to an
 * aecsp call and hand the status to Interop.Check, which throws on failure. Each setter ends with
 * GC.KeepAlive. Extents lets native code fill a new managed BoundBox2d for one detail level. None
 * of the settable properties has a getter.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsMemberNodeComponent")]
    public class MemberNodeComponent : Autodesk.Aec.DatabaseServices.ImpObject
    {
        internal unsafe AecsMemberNodeComponent* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pMEMBERNODECOMPONENT = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsMemberNodeComponent*)pMEMBERNODECOMPONENT;
        }

        protected internal MemberNodeComponent(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }

        [System.ComponentModel.Category("General")]
        public unsafe Autodesk.Aec.Structural.DatabaseServices.MemberNodeId ReferenceNodeId
        {
            set
            {
                AecsMemberNodeComponent* pMEMBERNODECOMPONENT = GetImpObj();
                // value is required, because its pointer is read directly; unlike
                // MemberComponent.StartNode, this setter leaves the node id's auto-delete
                // unchanged.
                AecsMemberNodeId* pREFERENCENODE = value.GetImpObj();

                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberNodeComponent_SetReferenceNodeId(pMEMBERNODECOMPONENT, pREFERENCENODE));

                GC.KeepAlive(this);
            }
        }

        public unsafe Autodesk.Aec.Geometry.BoundBox2d Extents(Autodesk.Aec.Structural.DetailLevel detailLevel)
        {
            Autodesk.Aec.Geometry.BoundBox2d ptr = new Autodesk.Aec.Geometry.BoundBox2d();

            AecsMemberNodeComponent* pMEMBERNODECOMPONENT = GetImpObj();
            // The box's own native storage is handed to native code, which writes the extents into
            // it; a failure status throws and the box is not returned.
            AecAecGe.AecGeBoundBox2d* pEXTENTS = (AecAecGe.AecGeBoundBox2d*)ptr.UnmanagedObject.ToPointer();

            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberNodeComponent_Extents(pMEMBERNODECOMPONENT, (AecStructural.DetailLevel)detailLevel, pEXTENTS));

            GC.KeepAlive(this);
            return ptr;
        }

        [System.ComponentModel.Category("Dimensions")]
        [UnitType(UnitType.Unitless)]
        public unsafe double Scale
        {
            set
            {
                // Scale and Rotation go to native code as given, with no managed range check;
                // UnitType only marks them as unitless and angle values.
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberNodeComponent_SetScale(GetImpObj(), value));
                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("Location")]
        [UnitType(UnitType.Angle)]
        public unsafe double Rotation
        {
            set
            {
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberNodeComponent_SetRotation(GetImpObj(), value));
                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("General")]
        public unsafe bool Mirror
        {
            set
            {
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsMemberNodeComponent_SetMirror(GetImpObj(), value));

                GC.KeepAlive(this);
            }
        }
    }// class MemberNodeComponent
}
