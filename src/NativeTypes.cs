global using AecAecGe;
global using AcGe;
global using AecAcDb;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS4014
#pragma warning disable CS8618
#pragma warning disable CS8625
#pragma warning disable CS8765

/// <summary>
/// NativeCppClass marks the struct as a native C++ class. It spans 56 bytes while declaring only an
/// 8-byte field, and Size supplies the rest.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct AecsMemberInterference
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169

    /// <summary>
    /// Explicit values Ignore 0, Additive 1 and Subtractive 2 keep the integer codes fixed even if
    /// the members are reordered.
    /// </summary>
    internal enum ShrinkWrapEffect { Ignore = 0, Additive = 1, Subtractive = 2 }
}

/// <summary>
/// A 24-byte block with one long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AecStructuralMemberConnections
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// NativeBlock types carry only a size in their name; this one holds an int field padded out to 12
/// bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NativeBlock12
{
    #pragma warning disable CS0169
    private int _;
    #pragma warning restore CS0169
}

/// <summary>
/// Same shape as NativeBlock12, but 20 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct NativeBlock20
{
    #pragma warning disable CS0169
    private int _;
    #pragma warning restore CS0169
}

/// <summary>
/// 128 bytes with a double field. UnsafeValueType marks it as holding an unmanaged buffer that
/// could overflow, so the runtime can place overrun checks around locals of this type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 128)]
[UnsafeValueType]
internal struct AcGeMatrix3d
{
    #pragma warning disable CS0169
    private double _;
    #pragma warning restore CS0169
}

/// <summary>
/// 48 bytes. The nested RelativeEnd enum fixes Start at 0 and End at 1.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct AecsMemberNodeId
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169

    internal enum RelativeEnd { Start = 0, End = 1 }
}

/// <summary>
/// 24 bytes with a long placeholder.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AcDbObjectIdArray
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

/// <summary>
/// 16 bytes, the same figure MemberNodeData.DeleteUnmanagedObject passes to NativeMethods.delete.
/// MemberId writes the first 8 of these bytes, the span w_ overlays.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AecStructuralMemberNodeData
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 48 bytes. MemberNode casts its UnmanagedObject to a pointer of this type for its count, item and
/// append calls.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct AecStructuralMemberNode
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

namespace AecAecGe {
/// <summary>
/// Lives in AecAecGe and spans 32 bytes with a double-typed field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct AecGeBoundBox2d
{
    #pragma warning disable CS0169
    private double _;
    #pragma warning restore CS0169
}
}

/// <summary>
/// 8 bytes, exactly the size of its single long field, so Size adds no padding.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecRmCString
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// Vector and point structs use a double placeholder. This one and AcGePoint3d span 24 bytes, and
/// the 2d forms below span 16.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AcGeVector3d
{
    #pragma warning disable CS0169
    private double _;
    #pragma warning restore CS0169
}

/// <summary>
/// 24 bytes with a long field. NativeBlock24B, NativeBlock24C and NativeBlock24D share this layout
/// and differ only by name.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NativeBlock24B
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

/// <summary>
/// 16 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcGeCurve3d
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AcGePoint3d
{
    #pragma warning disable CS0169
    private double _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NativeBlock24C
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

/// <summary>
/// 80 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct AecImpArray
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NativeBlock24D
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

namespace AecAcDb {
/// <summary>
/// Placed in AecAcDb, which the global using makes visible in every file.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcDb2dPolyline
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
}

/// <summary>
/// 16 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcDbDatabase
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
/// <summary>
/// Size 44 is not a multiple of the 8-byte field, and like the other odd-sized blocks the type
/// carries UnsafeValueType.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
internal struct NativeBlock44
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

/// <summary>
/// 108 bytes with a long field and UnsafeValueType.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 108)]
[UnsafeValueType]
internal struct NativeBlock108
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcGeVector2d
{
    #pragma warning disable CS0169
    private double _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcGePoint2d
{
    #pragma warning disable CS0169
    private double _;
    #pragma warning restore CS0169
}

namespace AecAecGe {
/// <summary>
/// 168 bytes, inside AecAecGe.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 168)]
internal struct AecGeProfile
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct AecsMemberBodyModifier
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169

    /// <summary>
    /// Explicit codes Additive 0, Subtractive 1 and Replace 2. These differ from ShrinkWrapEffect,
    /// where Additive is 1, so the two enums cannot be cast into each other by value.
    /// </summary>
    internal enum OperationType { Additive = 0, Subtractive = 1, Replace = 2 }
}

/// <summary>
/// 104 bytes, the same size as AecsDbMember and AecDbLayoutGrid2d.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct AecsMemberComponent
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 96 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct AecsMemberNodeComponent
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 64 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct AecsTrimPlane
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 72 bytes with a double field, marked UnsafeValueType like AcGeMatrix3d.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
[UnsafeValueType]
internal struct AcGeMatrix2d
{
    #pragma warning disable CS0169
    private double _;
    #pragma warning restore CS0169
}
/// <summary>
/// 33 bytes: one 8-byte field plus 25 bytes that exist only through the declared Size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 33)]
[UnsafeValueType]
internal struct NativeBlock33
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
/// <summary>
/// 38 bytes, again with only one long field declared.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 38)]
[UnsafeValueType]
internal struct NativeBlock38
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
/// <summary>
/// NativeBlock112 through NativeBlock115 below all use a long placeholder and UnsafeValueType, and
/// only their Size differs.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 112)]
[UnsafeValueType]
internal struct NativeBlock112
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 132)]
[UnsafeValueType]
internal struct NativeBlock132
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
internal struct NativeBlock36
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 124)]
[UnsafeValueType]
internal struct NativeBlock124
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 130)]
[UnsafeValueType]
internal struct NativeBlock130
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 118)]
[UnsafeValueType]
internal struct NativeBlock118
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 115)]
[UnsafeValueType]
internal struct NativeBlock115
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 126)]
[UnsafeValueType]
internal struct NativeBlock126
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
/// <summary>
/// 8 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AcRxObject
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

namespace AcGe {
/// <summary>
/// Declared inside AcGe, one of the globally imported namespaces.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcGePlane
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
}

/// <summary>
/// 16 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcRxClass
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AcMgObjectFactoryBase
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
/// <summary>
/// NativeBlock8A through NativeBlock8J are all 8 bytes, exactly their one long field, and differ
/// only by name.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8A
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8B
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8C
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8D
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8E
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8F
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8G
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8H
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8I
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock8J
{
    #pragma warning disable CS0169
    private long _;
    #pragma warning restore CS0169
}
/// <summary>
/// 8 bytes, a single long.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AcDbObjectId
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 96 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct AecEnhancedColumnGridData
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 112 bytes. ColumnGrid casts its UnmanagedObject to a pointer of this type before every native
/// call.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct AecDbColumnGrid
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AcRxDynamicLinker
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
/// <summary>
/// 4 bytes with an int field, the only struct here that small.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__
{
    #pragma warning disable CS0169
    private int _;
    #pragma warning restore CS0169
}

/// <summary>
/// ICorRuntimeHost and ICLRRuntimeHost are both 8 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ICorRuntimeHost
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ICLRRuntimeHost
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 112 bytes, the same Size as AecDbColumnGrid.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct AecDbMassElem
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct AecsDbMemberNodeShape
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct AecsDbMemberStyle
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct AecsDbMember
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct AecsDictMemberNodeShape
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 28 bytes built on an int field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeBlock28
{
    #pragma warning disable CS0169
    private int _;
    #pragma warning restore CS0169
}

namespace AecAcDb {
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcDbPolyline
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
}

namespace AcGe {
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcGeCurve2d
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
}

/// <summary>
/// 104 bytes. ColumnGrid.ConvertFrom passes a pointer of this type, or null when no grid is given.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct AecDbLayoutGrid2d
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

/// <summary>
/// 40 bytes with a long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct AecImpObj
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct AecsDictMemberStyle
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}

namespace AModeler {
/// <summary>
/// AModeler is not among the global usings, so other files need a using directive or the AModeler
/// prefix to name Body.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Body
{
    #pragma warning disable CS0169
    private long w_;
    #pragma warning restore CS0169
}
}
