/*
 * Wraps a native member-node-shape dictionary as a sealed Dictionary subclass, adding only typed
 * access to its native pointer for other wrappers in this assembly.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
using System;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsDictMemberNodeShape")]
    public sealed class DictionaryMemberNodeShape : Autodesk.Aec.DatabaseServices.Dictionary
    {
        /// <summary>
        /// Reads the pointer before GC.KeepAlive, so the wrapper cannot be finalized between the
        /// read and the cast.
        /// </summary>
        internal unsafe AecsDictMemberNodeShape* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pSTYLEDICTIONARYMEMBERNODESHAPE = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsDictMemberNodeShape*)pSTYLEDICTIONARYMEMBERNODESHAPE;
        }

        protected internal DictionaryMemberNodeShape(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }
    }// class DictionaryMemberNodeShape
}
