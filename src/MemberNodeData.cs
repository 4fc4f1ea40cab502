/*
 * Wraps one native member node data record and frees it when the wrapper owns it.
 * MemberNodeDataEnumerator walks a MemberNode by index, reading Count and the item afresh at each
 * step.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Structural
{
	[Wrapper("AecStructuralMemberNodeData")]
	public partial class MemberNodeData: DisposableWrapper, ICloneable
	{
		internal unsafe AecStructuralMemberNodeData* GetImpObj() { return (AecStructuralMemberNodeData*)(void*)UnmanagedObject; }

		internal static MemberNodeData Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete) { return new MemberNodeData(unmanagedPointer, bAutoDelete); }

		protected internal MemberNodeData(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) { }
		[Category("Miscellaneous")]
		public unsafe Autodesk.AutoCAD.DatabaseServices.ObjectId MemberId { set { *(long*)GetImpObj() = value.OldId; } }

		protected override unsafe void DeleteUnmanagedObject() 
		{
			AecStructuralMemberNodeData* pimp = GetImpObj();
			if (pimp != null)
			{
				// Frees the record with a size of 16 bytes, which matches the Size declared for
				// AecStructuralMemberNodeData. A null pointer is skipped.
				NativeMethods.delete((void*)pimp, 16UL);
			}
		}
	}
}

internal class MemberNodeDataEnumerator: IEnumerator
{
	private Autodesk.Aec.Structural.MemberNode m_col;

	private int m_i;

	#region IEnumerator Members
	object System.Collections.IEnumerator.Current { get { return Current; } }
	#endregion
	public MemberNodeDataEnumerator(Autodesk.Aec.Structural.MemberNode col)
	{
		m_col = col;
		// Starting at -1 makes the first MoveNext land on index 0.
		m_i = -1;
	}
	[Category("Miscellaneous")]
	public Autodesk.Aec.Structural.MemberNodeData Current { get { return m_col[m_i]; } }

	[return:MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		++m_i;
		return m_i < m_col.Count;
	}

	public virtual void Reset() { m_i = -1; }
}
