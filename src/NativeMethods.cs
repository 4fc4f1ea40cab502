// Binding: the native entry points that the wrappers call as NativeMethods.*, declared into the
// host's native library (here its stand-in, libAecHost).
using System.Runtime.InteropServices;

/// <summary>
/// No EntryPoint is given, so the runtime looks up each export under the C# method name exactly as
/// written, including the mixed case of ColumnGrid_convertFrom and
/// ColumnGrid_isEnhancedCustomColumnGridGet.
/// </summary>
internal static unsafe class NativeMethods
{
    private const string Library = "AecHost";

    /// <summary>
    /// This returns an untyped pointer, so its user must know which native type lies behind it.
    /// </summary>
    [DllImport(Library)] internal static extern void* GetMemberInternal(AecsDbMember* member);
    [DllImport(Library)] internal static extern AecsTrimPlane* GetTrimPlaneAt(AecsDbMember* member, int index);
    [DllImport(Library)] internal static extern Acad.ErrorStatus AddTrimPlane(AecsDbMember* member, AecsTrimPlane* trimPlane);
    [DllImport(Library)] internal static extern Acad.ErrorStatus InsertTrimPlane(AecsDbMember* member, int index, AecsTrimPlane* trimPlane);
    [DllImport(Library)] internal static extern Acad.ErrorStatus RemoveTrimPlaneAt(AecsDbMember* member, int index);
    [DllImport(Library)] internal static extern Acad.ErrorStatus AddInterference(AecsDbMember* member, AecsMemberInterference* interference);
    [DllImport(Library)] internal static extern Acad.ErrorStatus ColumnGrid_convertFrom(AecDbColumnGrid* grid, AecDbLayoutGrid2d* layoutGrid);
    /// <summary>
    /// U1 reads a one-byte bool instead of the four-byte default.
    /// </summary>
    [DllImport(Library)] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool ColumnGrid_isEnhancedCustomColumnGridGet(AecDbColumnGrid* grid);
}
