// Binding: the native entry points that the wrappers call as Module1.*, declared into the host's
// native library (here its stand-in, libAecHost).
using System.Runtime.InteropServices;

/// <summary>
/// Every entry point names its export explicitly with a Module1_ prefix, so the C# name can differ
/// from the export. The getters return the value itself, while most setters return an
/// Acad.ErrorStatus, where Ok is 0 and InvalidInput is 3.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// The name has no prefix or extension, so the .NET runtime tries the platform's forms of it,
    /// such as AecHost.dll on Windows or libAecHost.so on Linux. NativeMethods, aecsp and Host give
    /// the same name, so all of them bind to one library.
    /// </summary>
    private const string Library = "AecHost";

    /// <summary>
    /// Enums cross the boundary as their underlying int, so each native enum has to keep the
    /// numbering of its managed twin. For example, Justification.MiddleCenter, which the example
    /// sets, travels as 5.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_GetJustification")] internal static extern AecStructural.Justification GetJustification(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetJustification")] internal static extern Acad.ErrorStatus SetJustification(AecsDbMember* member, AecStructural.Justification value);
    [DllImport(Library, EntryPoint = "Module1_GetMemberType")] internal static extern AecStructural.MemberType GetMemberType(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetMemberType")] internal static extern Acad.ErrorStatus SetMemberType(AecsDbMember* member, AecStructural.MemberType value);
    /// <summary>
    /// Offsets pass as plain doubles, with no unit conversion at this level. They can be set one at
    /// a time or together through SetStartEndOffset, which the example calls with 1 and 2.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_GetStartOffset")] internal static extern double GetStartOffset(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetStartOffset")] internal static extern Acad.ErrorStatus SetStartOffset(AecsDbMember* member, double value);
    [DllImport(Library, EntryPoint = "Module1_GetEndOffset")] internal static extern double GetEndOffset(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetEndOffset")] internal static extern Acad.ErrorStatus SetEndOffset(AecsDbMember* member, double value);
    [DllImport(Library, EntryPoint = "Module1_SetStartEndOffset")] internal static extern Acad.ErrorStatus SetStartEndOffset(AecsDbMember* member, double startOffset, double endOffset);
    [DllImport(Library, EntryPoint = "Module1_GetRoll")] internal static extern double GetRoll(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetRoll")] internal static extern Acad.ErrorStatus SetRoll(AecsDbMember* member, double value);
    /// <summary>
    /// The member's trim setting is a TrimType whose MemberAutoTrimYes is -1, so the value has to
    /// pass as a signed int. The style's own setting further down is a plain bool instead.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_GetAutoTrim")] internal static extern AecStructural.TrimType GetAutoTrim(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetAutoTrim")] internal static extern Acad.ErrorStatus SetAutoTrim(AecsDbMember* member, AecStructural.TrimType value);
    /// <summary>
    /// The native side writes into the box that the caller passes, so the pointer must already
    /// point to writable native storage, such as a BoundBox2d's block. Only the returned status
    /// says whether the box was filled. The example asks for DetailLevel.Low at node index 0 with
    /// priority 0.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_FindExtentsAtNode")] internal static extern Acad.ErrorStatus FindExtentsAtNode(AecsDbMember* member, AecStructural.DetailLevel detailLevel, int index, AecGeBoundBox2d* extents, int priority);
    /// <summary>
    /// U1 marshals the result as a one-byte bool. Without it, the runtime would read a four-byte
    /// Win32 BOOL and could pick up bytes that the native side never set.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_SupportsBaseCurveCommands")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool SupportsBaseCurveCommands(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_GetLength")] internal static extern double GetLength(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_GetGeometryType")] internal static extern AecStructural.GeomType GetGeometryType(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_GetJustificationOverallExtents")] internal static extern AecStructural.OverallJustification GetJustificationOverallExtents(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetJustificationOverallExtents")] internal static extern Acad.ErrorStatus SetJustificationOverallExtents(AecsDbMember* member, AecStructural.OverallJustification value);
    [DllImport(Library, EntryPoint = "Module1_GetJustificationComponentsExtents")] internal static extern AecStructural.ComponentsJustification GetJustificationComponentsExtents(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_SetJustificationComponentsExtents")] internal static extern Acad.ErrorStatus SetJustificationComponentsExtents(AecsDbMember* member, AecStructural.ComponentsJustification value);
    [DllImport(Library, EntryPoint = "Module1_IsSimple")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool IsSimple(AecsDbMember* member);
    /// <summary>
    /// The counts and the ...At calls use int indices. The pointers that come back are raw native
    /// addresses, and this binding adds no null check to them.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_GetBodyModifierCount")] internal static extern int GetBodyModifierCount(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_GetInterferenceCount")] internal static extern int GetInterferenceCount(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_AddBodyModifier")] internal static extern Acad.ErrorStatus AddBodyModifier(AecsDbMember* member, AecsMemberBodyModifier* bodyModifier);
    [DllImport(Library, EntryPoint = "Module1_GetBodyModifierAt")] internal static extern AecsMemberBodyModifier* GetBodyModifierAt(AecsDbMember* member, int index);
    [DllImport(Library, EntryPoint = "Module1_RemoveBodyModifierAt")] internal static extern Acad.ErrorStatus RemoveBodyModifierAt(AecsDbMember* member, int index);
    [DllImport(Library, EntryPoint = "Module1_GetInterferenceAt")] internal static extern AecsMemberInterference* GetInterferenceAt(AecsDbMember* member, int index);
    [DllImport(Library, EntryPoint = "Module1_RemoveInterferenceAt")] internal static extern Acad.ErrorStatus RemoveInterferenceAt(AecsDbMember* member, int index);

    [DllImport(Library, EntryPoint = "Module1_GetStyleAutoTrim")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool GetStyleAutoTrim(AecsDbMemberStyle* style);
    [DllImport(Library, EntryPoint = "Module1_SetStyleAutoTrim")] internal static extern Acad.ErrorStatus SetStyleAutoTrim(AecsDbMemberStyle* style, [MarshalAs(UnmanagedType.U1)] bool value);

    [DllImport(Library, EntryPoint = "Module1_GetShrinkWrapEffect")] internal static extern AecsMemberInterference.ShrinkWrapEffect GetShrinkWrapEffect(AecsMemberInterference* interference);
    [DllImport(Library, EntryPoint = "Module1_SetShrinkWrapEffect")] internal static extern Acad.ErrorStatus SetShrinkWrapEffect(AecsMemberInterference* interference, AecsMemberInterference.ShrinkWrapEffect value);
    /// <summary>
    /// The call fills the id array that the caller passes, such as an ObjectIdCollection's native
    /// array, with the interference's path of ids. The status says whether it did so.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_GetEntityBlockRefPath")] internal static extern Acad.ErrorStatus GetEntityBlockRefPath(AecsMemberInterference* interference, AcDbObjectIdArray* ids);
    [DllImport(Library, EntryPoint = "Module1_UpdateBody")] internal static extern Acad.ErrorStatus UpdateBody(AecsMemberInterference* interference);
    [DllImport(Library, EntryPoint = "Module1_GetFromBlockReference")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool GetFromBlockReference(AecsMemberInterference* interference);
    /// <summary>
    /// SetFromBlockReference and SetBlockReferenceBroken return void, so, unlike the other setters
    /// here, they give back no status to check.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_SetFromBlockReference")] internal static extern void SetFromBlockReference(AecsMemberInterference* interference, [MarshalAs(UnmanagedType.U1)] bool value);
    [DllImport(Library, EntryPoint = "Module1_GetBlockReferenceBroken")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool GetBlockReferenceBroken(AecsMemberInterference* interference);
    [DllImport(Library, EntryPoint = "Module1_SetBlockReferenceBroken")] internal static extern void SetBlockReferenceBroken(AecsMemberInterference* interference, [MarshalAs(UnmanagedType.U1)] bool value);

    [DllImport(Library, EntryPoint = "Module1_DestroyEnhancedColumnGridData")] internal static extern void DestroyEnhancedColumnGridData(AecEnhancedColumnGridData* data);
    /// <summary>
    /// This frees a raw block by its address and its byte size rather than through a wrapper, so
    /// the caller has to supply the size.
    /// </summary>
    [DllImport(Library, EntryPoint = "Module1_delete")] internal static extern void delete(void* block, ulong size);
}
