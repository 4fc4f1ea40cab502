/*
 * Exposes a native structural member to managed code. Each property getter reads one value through
 * a Module1 call, and each setter writes one and passes the returned status to Interop.Check. Enum
 * values cross the boundary by numeric cast between managed and native enums. Trim planes, body
 * modifiers and interferences are reached through collection objects that are created on first use
 * and cached in fields; those collections query the member's native object on each access rather
 * than holding copies.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.Geometry;

using Autodesk.AutoCAD.DatabaseServices;


using Autodesk.Aec.DatabaseServices;


#endregion

namespace Autodesk.Aec.Structural.DatabaseServices;

[global::Autodesk.AutoCAD.Runtime.Wrapper("AecsDbMember")]
public sealed class Member : LayoutTool
{
    /// <summary>
    /// Stays null until TrimPlanes is first read, then keeps one collection for the life of this
    /// wrapper. The two fields below follow the same rule through their own properties.
    /// </summary>
    private TrimPlaneCollection m_pPlanes;

    private MemberBodyModifierCollection m_pBodyModifiers;

    private MemberInterferenceCollection m_pInterferences;

    /// <summary>
    /// Every member below calls GC.KeepAlive after its native call, so the wrapper stays reachable
    /// while native code is still using the object.
    /// </summary>
    internal unsafe AecsDbMember* GetImpObj()
    {
        void* value = UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return (AecsDbMember*)value;
    }

    protected internal Member(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete )
        : base(unmanagedPointer, autoDelete)
    {
    }

    [Category("Dimensions")]
    public unsafe Justification Justification
    {
        get
        {
            // The native value is cast to the managed Justification by number, so the two enums
            // must keep identical values; the setter casts the other way.
            global::AecStructural.Justification result = Module1.GetJustification(GetImpObj());
            GC.KeepAlive(this);
            return (Justification)result;
        }
        set
        {
            // The native status is converted to int and handed to Interop.Check, the pattern every
            // setter in this class follows.
            Interop.Check((int)Module1.SetJustification(GetImpObj(), (global::AecStructural.Justification)value));
            GC.KeepAlive(this);
        }
    }

    [Category("General")]
    public unsafe MemberType MemberType
    {
        get
        {
            global::AecStructural.MemberType result = Module1.GetMemberType(GetImpObj());
            GC.KeepAlive(this);
            return (MemberType)result;
        }
        set
        {
            Interop.Check((int)Module1.SetMemberType(GetImpObj(), (global::AecStructural.MemberType)value));
            GC.KeepAlive(this);
        }
    }

    [Category("Dimensions")]
    [UnitType(UnitType.Distance)]
    public unsafe double StartOffset
    {
        get
        {
            double result = Module1.GetStartOffset(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            Interop.Check((int)Module1.SetStartOffset(GetImpObj(), value));
            GC.KeepAlive(this);
        }
    }

    [Category("Dimensions")]
    [UnitType(UnitType.Distance)]
    public unsafe double EndOffset
    {
        get
        {
            double result = Module1.GetEndOffset(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            Interop.Check((int)Module1.SetEndOffset(GetImpObj(), value));
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Passes both offsets in a single native call, instead of the two separate calls that setting
    /// StartOffset and then EndOffset would make.
    /// </summary>
    public unsafe void SetStartEndOffset(double startOffset, double endOffset)
    {
        Interop.Check((int)Module1.SetStartEndOffset(GetImpObj(), startOffset, endOffset));
        GC.KeepAlive(this);
    }

    [Category("Dimensions")]
    [UnitType(UnitType.Angle)]
    public unsafe double Roll
    {
        get
        {
            double result = Module1.GetRoll(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            Interop.Check((int)Module1.SetRoll(GetImpObj(), value));
            GC.KeepAlive(this);
        }
    }

    [Category("Miscellaneous")]
    public unsafe TrimType AutoTrim
    {
        get
        {
            global::AecStructural.TrimType result = Module1.GetAutoTrim(GetImpObj());
            GC.KeepAlive(this);
            return (TrimType)result;
        }
        set
        {
            Interop.Check((int)Module1.SetAutoTrim(GetImpObj(), (global::AecStructural.TrimType)value));
            GC.KeepAlive(this);
        }
    }

    [Category("ADVANCED")]
    public TrimPlaneCollection TrimPlanes
    {
        get
        {
            // The first read builds a collection bound to this member, and later reads return the
            // same instance. Its indexer fetches planes from the native object each time, so the
            // cached instance reflects later changes.
            if (m_pPlanes == null)
            {
                m_pPlanes = new TrimPlaneCollection(this);
            }
            return m_pPlanes;
        }
    }

    public unsafe BoundBox2d FindExtentsAtNode(DetailLevel detailLevel, int index, int priority)
    {
        // A negative index is rejected here before any native call; an index past the end goes to
        // the native side, whose status reaches Interop.Check.
        if (index < 0)
        {
            throw new ArgumentOutOfRangeException("index");
        }
        // A new box is filled in place by the native call and returned only after Interop.Check
        // has received the status.
        BoundBox2d boundBox2d = new BoundBox2d();
        AecsDbMember* db = GetImpObj();
        // The box's own native storage is passed for the call to fill.
        AecGeBoundBox2d* ptr = (AecGeBoundBox2d*)boundBox2d.UnmanagedObject.ToPointer();
        // The detail level is cast by number to the native enum, so both enums must share values.
        Interop.Check((int)Module1.FindExtentsAtNode(db, (global::AecStructural.DetailLevel)detailLevel, index, ptr, priority));
        GC.KeepAlive(this);
        return boundBox2d;
    }

    [Category("Miscellaneous")]
    public sealed override unsafe bool SupportsBaseCurveCommands
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool result = Module1.SupportsBaseCurveCommands(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("Dimensions")]
    [UnitType(UnitType.Distance)]
    public unsafe double Length
    {
        get
        {
            double result = Module1.GetLength(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("General")]
    public unsafe GeometryType GeometryType
    {
        get
        {
            global::AecStructural.GeomType result = Module1.GetGeometryType(GetImpObj());
            GC.KeepAlive(this);
            return (GeometryType)result;
        }
    }

    [Category("Dimensions")]
    public unsafe OverallJustification JustificationOverallExtents
    {
        get
        {
            global::AecStructural.OverallJustification result = Module1.GetJustificationOverallExtents(GetImpObj());
            GC.KeepAlive(this);
            return (OverallJustification)result;
        }
        set
        {
            Interop.Check((int)Module1.SetJustificationOverallExtents(GetImpObj(), (global::AecStructural.OverallJustification)value));
            GC.KeepAlive(this);
        }
    }

    [Category("Dimensions")]
    public unsafe ComponentsJustification JustificationComponentsExtents
    {
        get
        {
            global::AecStructural.ComponentsJustification result = Module1.GetJustificationComponentsExtents(GetImpObj());
            GC.KeepAlive(this);
            return (ComponentsJustification)result;
        }
        set
        {
            Interop.Check((int)Module1.SetJustificationComponentsExtents(GetImpObj(), (global::AecStructural.ComponentsJustification)value));
            GC.KeepAlive(this);
        }
    }

    [Category("General")]
    public unsafe bool IsSimple
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool result = Module1.IsSimple(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("ADVANCED")]
    public MemberBodyModifierCollection BodyModifiers
    {
        get
        {
            // Same lazy, cached creation as TrimPlanes.
            if (m_pBodyModifiers == null)
            {
                m_pBodyModifiers = new MemberBodyModifierCollection(this);
            }
            return m_pBodyModifiers;
        }
    }

    [Category("ADVANCED")]
    public MemberInterferenceCollection Interferences
    {
        get
        {
            // Same lazy, cached creation as TrimPlanes.
            if (m_pInterferences == null)
            {
                m_pInterferences = new MemberInterferenceCollection(this);
            }
            return m_pInterferences;
        }
    }

    [Category("Ui")]
    public unsafe int BodyModifierCount
    {
        get
        {
            // Reads the same native count as BodyModifiers.Count, because both call
            // GetBodyModifierCount on this member's object.
            int result = Module1.GetBodyModifierCount(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("Ui")]
    public unsafe int InterferencesCount
    {
        get
        {
            // Reads the same native count as Interferences.Count.
            int result = Module1.GetInterferenceCount(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }
}
