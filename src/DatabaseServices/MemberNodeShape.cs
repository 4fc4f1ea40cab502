/*
 * Wraps a native node shape record that keeps, for each detail level, a profile and an indexed
 * list of 2D curves. Curves can be added from a Polyline2d, a Polyline or a Curve2d, read back by
 * index, removed one at a time or all at once, and counted. Every method takes a detail level and
 * casts it to the native enum by numeric value. Native status codes go to Interop.Check, which
 * throws on failure, and each method ends with GC.KeepAlive. Objects passed to SetProfile and to
 * the Curve2d overload of AddCurve have their auto-delete turned off after a successful call.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsDbMemberNodeShape")]
    public sealed class MemberNodeShape : Autodesk.Aec.DatabaseServices.DictionaryRecord
    {
        internal unsafe AecsDbMemberNodeShape* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pMEMBERNODESHAPE = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsDbMemberNodeShape*)pMEMBERNODESHAPE;
        }

        protected internal MemberNodeShape(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }

        public unsafe void SetProfile(Autodesk.Aec.Structural.DetailLevel detailLevel, Autodesk.Aec.Geometry.Profile profile)
        {
            AecsDbMemberNodeShape* pMEMBERNODESHAPE = GetImpObj();
            // A null profile is passed on as a null pointer.
            AecAecGe.AecGeProfile* pPROFILE = ((profile !=null) ? ((AecAecGe.AecGeProfile*)profile.UnmanagedObject.ToPointer()) : null);

            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberNodeShape_SetProfile(pMEMBERNODESHAPE, (AecStructural.DetailLevel)detailLevel, pPROFILE));
            // This runs only if Check did not throw, so a rejected profile stays under its
            // wrapper's auto-delete.
            Autodesk.AutoCAD.Runtime.Interop.SetAutoDelete(profile, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The count pairs with GetCurveAt and RemoveCurveAt only when they are given the same
        /// detail level.
        /// </summary>
        public unsafe int GetCurveCount(Autodesk.Aec.Structural.DetailLevel detailLevel)
        {
            int num = aecsp.aecsp_aecsDbMemberNodeShape_GetCurveCount(GetImpObj(), (AecStructural.DetailLevel)detailLevel);
            GC.KeepAlive(this);
            return num;
        }

        public unsafe Autodesk.AutoCAD.Geometry.Curve2d GetCurveAt(Autodesk.Aec.Structural.DetailLevel detailLevel, int index)
        {
            AecsDbMemberNodeShape* pMEMBERNODESHAPE = GetImpObj();
            // The index is passed straight to native code with no managed range check; a null
            // native curve comes back as null.
            AcGe.AcGeCurve2d* pCurve = aecsp.aecsp_aecsDbMemberNodeShape_GetCurveAt(pMEMBERNODESHAPE, (AecStructural.DetailLevel)detailLevel, index);

            if (pCurve != null)
            {
                // Passing false means disposing the returned wrapper leaves the native curve
                // alone.
                Autodesk.AutoCAD.Geometry.Curve2d curve = (Autodesk.AutoCAD.Geometry.Curve2d)Autodesk.AutoCAD.Geometry.Curve2d.Create((System.IntPtr)pCurve, false);
                GC.KeepAlive(this);
                return curve;
            }
            else
            {
                GC.KeepAlive(this);
                return null;
            }
        }

        public unsafe void AddCurve(Autodesk.Aec.Structural.DetailLevel detailLevel, Autodesk.AutoCAD.DatabaseServices.Polyline2d polyline2d)
        {
            AecsDbMemberNodeShape* pMEMBERNODESHAPE = GetImpObj();
            // The polyline overloads pass the entity's native pointer, or null for a null
            // argument, and leave its auto-delete unchanged, unlike the Curve2d overload.
            AecAcDb.AcDb2dPolyline* pPolyline = ((polyline2d !=null) ? ((AecAcDb.AcDb2dPolyline*)polyline2d.UnmanagedObject.ToPointer()) : null);

            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberNodeShape_AddCurve(pMEMBERNODESHAPE, (AecStructural.DetailLevel)detailLevel, pPolyline));
            GC.KeepAlive(this);
        }

        public unsafe void AddCurve(Autodesk.Aec.Structural.DetailLevel detailLevel, Autodesk.AutoCAD.DatabaseServices.Polyline polyline)
        {
            AecsDbMemberNodeShape* pMEMBERNODESHAPE = GetImpObj();
            AecAcDb.AcDbPolyline* pPolyline = ((polyline !=null) ? ((AecAcDb.AcDbPolyline*)polyline.UnmanagedObject.ToPointer()) : null);

            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberNodeShape_AddCurve(pMEMBERNODESHAPE, (AecStructural.DetailLevel)detailLevel, pPolyline));
            GC.KeepAlive(this);
        }

        public unsafe void AddCurve(Autodesk.Aec.Structural.DetailLevel detailLevel, Autodesk.AutoCAD.Geometry.Curve2d curve)
        {
            AecsDbMemberNodeShape* pMEMBERNODESHAPE = GetImpObj();
            AcGe.AcGeCurve2d* pCurve = ((curve !=null) ? ((AcGe.AcGeCurve2d*)curve.UnmanagedObject.ToPointer()) : null);

            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberNodeShape_AddCurve(pMEMBERNODESHAPE, (AecStructural.DetailLevel)detailLevel, pCurve));
            // The curve's native object is handed over only after Check succeeds; afterwards,
            // disposing the curve wrapper no longer deletes it.
            Autodesk.AutoCAD.Runtime.Interop.SetAutoDelete(curve, false);
            GC.KeepAlive(this);
        }

        public unsafe void RemoveCurveAt(Autodesk.Aec.Structural.DetailLevel detailLevel, int index)
        {
            // The index is not range-checked here; whatever status native code returns goes to
            // Check.
            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberNodeShape_RemoveCurveAt(GetImpObj(), (AecStructural.DetailLevel)detailLevel, index));
            GC.KeepAlive(this);
        }

        public unsafe void RemoveAllCurves(Autodesk.Aec.Structural.DetailLevel detailLevel)
        {
            Autodesk.AutoCAD.Runtime.Interop.Check(aecsp.aecsp_aecsDbMemberNodeShape_RemoveAllCurves(GetImpObj(), (AecStructural.DetailLevel)detailLevel));
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.Bool)]
        public unsafe bool IsProfileDefined(Autodesk.Aec.Structural.DetailLevel detailLevel)
        {
            bool isProfileDefined = aecsp.aecsp_aecsDbMemberNodeShape_IsProfileDefined(GetImpObj(), (AecStructural.DetailLevel)detailLevel);
            GC.KeepAlive(this);
            return isProfileDefined;
        }
    }// class MemberNodeShape
}
