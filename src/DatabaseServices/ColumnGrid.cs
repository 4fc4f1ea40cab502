/*
 * Exposes a native column grid to managed code: each member casts the wrapped UnmanagedObject
 * pointer to the native grid type and forwards to a NativeMethods call.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Geometry;

namespace Autodesk.Aec.Structural.DatabaseServices
{
  [Wrapper("AecDbColumnGrid")]
	public class ColumnGrid: LayoutGrid2d
	{
		internal unsafe AecDbColumnGrid* GetImpObj() { return (AecDbColumnGrid*)(void*)UnmanagedObject; }

		protected internal ColumnGrid(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		public unsafe void ConvertFrom(Autodesk.Aec.DatabaseServices.LayoutGrid2d grid)
		{
			// A null grid is passed on as a null native pointer, and the returned status goes
			// through Interop.Check, which throws for an error status.
			Autodesk.AutoCAD.Runtime.Interop.Check((int)NativeMethods.ColumnGrid_convertFrom(GetImpObj(), (object)grid != null ? (AecDbLayoutGrid2d*)(void*)grid.UnmanagedObject : null));
		}
		[Category("General")]
		public unsafe bool IsEnhancedCustomColumnGrid { [return:MarshalAs(UnmanagedType.U1)] get { return NativeMethods.ColumnGrid_isEnhancedCustomColumnGridGet(GetImpObj()); } }
	}
}
