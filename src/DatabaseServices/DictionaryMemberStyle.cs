/*
 * Gives the native member-style dictionary a sealed managed wrapper whose one addition is a typed
 * native pointer, built on the same pattern as the node-shape dictionary.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AecsDictMemberStyle")]
    public sealed class DictionaryMemberStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        internal unsafe AecsDictMemberStyle* GetImpObj()
        {
            IntPtr umanagedObject = UnmanagedObject;
            void* pMEMBERSTYLE = umanagedObject.ToPointer();
            GC.KeepAlive(this);

            return (AecsDictMemberStyle*)pMEMBERSTYLE;
        }

        /// <summary>
        /// autoDelete goes to the base wrapper, which decides whether disposing this object also
        /// deletes the native one.
        /// </summary>
        protected internal DictionaryMemberStyle(System.IntPtr unmanagedPointer, bool autoDelete ) : base(unmanagedPointer, autoDelete)
        {
        }


    }// class DictionaryMemberStyle
}
