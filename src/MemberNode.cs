/*
 * Presents a native member node as a read-write indexed collection of MemberNodeData, plus an
 * enumerator over a MemberConnections collection. Count and each item lookup query the native
 * object on every call, so nothing is cached and an enumeration sees changes made while it runs.
 * Items come back as wrappers created with autoDelete false, so the node keeps ownership of the
 * native data.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Structural
{
	[Wrapper("AecStructuralMemberNode")]
	public sealed partial class MemberNode: DisposableWrapper, System.Collections.ICollection, ICloneable
	{
		internal unsafe AecStructuralMemberNode* GetImpObj() { return (AecStructuralMemberNode*)(void*)UnmanagedObject; }

		internal static Autodesk.Aec.Structural.MemberNode Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete) { return new MemberNode(unmanagedPointer, bAutoDelete); }

		protected internal MemberNode(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#region System.Collections.ICollection Members

		public System.Collections.IEnumerator GetEnumerator() { return new MemberNodeDataEnumerator(this); }

		public void CopyTo(Autodesk.Aec.Structural.MemberNodeData[] array, int start) { System.Collections.ICollection ic = this; ic.CopyTo(array, start); }
		void System.Collections.ICollection.CopyTo(System.Array array, int index)
		{
			if (null == array)
			{
				throw new System.ArgumentNullException("array");
			}
			if (index < 0)
			{
				throw new System.ArgumentOutOfRangeException("start");
			}
			// Copies only into a one-dimensional array with room for every item from index on. For
			// example, Count 3, Length 5 and index 2 pass because 3 + 2 = 5 and fill slots 2 to 4,
			// while index 3 throws ArgumentException.
			if ((array.Rank == 1) && (index < array.Length) && ((this.Count + index) <= array.Length))
			{
				int i = 0;
				if (0 < this.Count)
				{
					do
					{
						array.SetValue(this[i], (int)(i + index));
						++i;
					}
					while (i < this.Count);
				}
				
			}
			else
			{
				throw new System.ArgumentException();
			}
		}

		object System.Collections.ICollection.SyncRoot { get { return null; } }

		bool System.Collections.ICollection.IsSynchronized { [return:MarshalAs(UnmanagedType.U1)] get { return false; } }
		#endregion
		[Category("Miscellaneous")]
		public unsafe int Count { get { return NativeMethods.MemberNode_countGet(GetImpObj()); } }

		[Category("Miscellaneous")]
		public unsafe Autodesk.Aec.Structural.MemberNodeData this[int index]
		{
			get
			{
				if ((index >= 0) && (index < NativeMethods.MemberNode_countGet(GetImpObj())))
				{
					return new MemberNodeData((IntPtr)(void*)NativeMethods.MemberNode_itemGet(GetImpObj(), index), false);
				}
				else
				{
					throw new System.ArgumentOutOfRangeException("index");
				}
			}
			set
			{
				// Writes by copying value's native data into the existing slot rather than
				// replacing the pointer. If the native lookup returns null, the assignment does
				// nothing.
				if ((index >= 0) && (index < NativeMethods.MemberNode_countGet(GetImpObj())))
				{
					AecStructuralMemberNodeData* pStructuralMemberNodeData = NativeMethods.MemberNode_itemGet(GetImpObj(), index);
					if (pStructuralMemberNodeData != null)
					{
						NativeMethods.MemberNodeData__copyTo(pStructuralMemberNodeData, value.GetImpObj());
					}
				}
				else
				{
					throw new System.ArgumentOutOfRangeException("index");
				}
			}
		}

		public unsafe void Append(Autodesk.Aec.Structural.MemberNodeData data) { Autodesk.AutoCAD.Runtime.Interop.Check((int)NativeMethods.MemberNode_append(GetImpObj(), data.GetImpObj())); }

		/// <summary>
		/// Unlike the indexer, this does no range check of its own, and it returns null instead of
		/// throwing when the native lookup yields no item.
		/// </summary>
		public unsafe Autodesk.Aec.Structural.MemberNodeData Data(int index)
		{
			AecStructuralMemberNodeData* pStructuralMemberNodeData = NativeMethods.MemberNode_itemGet(GetImpObj(), index);
			if (pStructuralMemberNodeData != null)
			{
				return new MemberNodeData((IntPtr)(void*)pStructuralMemberNodeData, false);
			}
			
			return null;
		}
	}
}

/// <summary>
/// Walks m_col by position, starting before the first item at -1. MoveNext advances and then
/// compares against the current Count, so Current is valid only after MoveNext has returned true.
/// </summary>
internal class MemberNodeEnumerator: IEnumerator
{
	private Autodesk.Aec.Structural.MemberConnections m_col;

	private int m_i;

	#region IEnumerator Members
	object System.Collections.IEnumerator.Current { get { return Current; } }
	#endregion
	public MemberNodeEnumerator(Autodesk.Aec.Structural.MemberConnections col)
	{
		m_col = col;
		m_i = -1;
	}
	[Category("Miscellaneous")]
	public Autodesk.Aec.Structural.MemberNode Current { get { return m_col[m_i]; } }

	[return:MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		++m_i;
		return m_i < m_col.Count;
	}

	public virtual void Reset() { m_i = -1; }
}
