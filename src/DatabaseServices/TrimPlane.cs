/*
 * Wraps a native trim plane with two write-only properties: the plane geometry and the end it
 * applies from. Each setter fetches the native pointer, calls the aecsp setter, passes its status
 * to Interop.Check, which throws on failure, and ends with GC.KeepAlive.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.ComponentModel;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsTrimPlane")]
    public class TrimPlane : Autodesk.Aec.DatabaseServices.ImpObject
    {
        internal unsafe AecsTrimPlane* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pTRIMPLANE = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsTrimPlane*)pTRIMPLANE;
        }

        protected internal TrimPlane(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }

        [System.ComponentModel.Category("Geometry")]
        public unsafe Autodesk.AutoCAD.Geometry.Plane Plane
        {
            set
            {
                AecsTrimPlane* pTRIMPLANE = GetImpObj();
                // A null plane is passed as a null pointer, and the plane's auto-delete is left
                // unchanged.
                AcGe.AcGePlane* pPLANE = ((value !=null) ? ((AcGe.AcGePlane*)value.UnmanagedObject.ToPointer()) : null);

                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsTrimPlane_SetPlane(pTRIMPLANE, pPLANE));

                GC.KeepAlive(this);
            }
        }

        [System.ComponentModel.Category("Dimensions")]
        public unsafe Autodesk.Aec.Structural.DatabaseServices.TrimPlaneFrom End
        {
            set
            {
                // TrimPlaneFrom is cast to the native End enum by numeric value, so both must keep
                // matching values.
                Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsTrimPlane_SetEnd(GetImpObj(), (AecStructural.End)value));
                GC.KeepAlive(this);
            }
        }
    }// class TrimPlane
}// namespace Autodesk.Aec.Structural.DatabaseServices
