// Binding: the native entry points that the wrappers call as aecsp.*, declared into the host's
// native library (here its stand-in, libAecHost).
using System.Runtime.InteropServices;

/// <summary>
/// Exports are looked up under the C# method names, each of which starts with aecsp_ and the native
/// class. Most calls return an int status, the form that Interop.Check takes; any value other than
/// 0 makes Check throw.
/// </summary>
internal static unsafe class aecsp
{
    private const string Library = "AecHost";

    /// <summary>
    /// A style's components are addressed either by int position or, through GetComponentByID, by a
    /// ushort id. That id has the same width as the component id a body modifier stores.
    /// </summary>
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberStyle_AddComponent(AecsDbMemberStyle* style, AecsMemberComponent* component);
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberStyle_ComponentCount(AecsDbMemberStyle* style);
    [DllImport(Library)] internal static extern AecsMemberComponent* aecsp_aecsDbMemberStyle_GetComponent(AecsDbMemberStyle* style, int index);
    [DllImport(Library)] internal static extern AecsMemberComponent* aecsp_aecsDbMemberStyle_GetComponentByID(AecsDbMemberStyle* style, ushort id);
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberStyle_RemoveComponent(AecsDbMemberStyle* style, int index);
    /// <summary>
    /// Unlike the other style calls, which return an int, SwapComponent reports through
    /// Acad.ErrorStatus.
    /// </summary>
    [DllImport(Library)] internal static extern Acad.ErrorStatus aecsp_aecsDbMemberStyle_SwapComponent(AecsDbMemberStyle* style, int index1, int index2);

    [DllImport(Library)] internal static extern int aecsp_aecsMemberComponent_SetStartNode(AecsMemberComponent* component, AecsMemberNodeComponent* node);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberComponent_SetEndNode(AecsMemberComponent* component, AecsMemberNodeComponent* node);
    /// <summary>
    /// C# char is two bytes wide, so the returned text is read as UTF-16. That is the encoding
    /// Host.SetName sends through CharSet.Unicode.
    /// </summary>
    [DllImport(Library)] internal static extern char* aecsp_aecsMemberComponent_Name(AecsMemberComponent* component);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberComponent_SetPriority(AecsMemberComponent* component, ushort priority);
    [DllImport(Library)] internal static extern double aecsp_aecsMemberComponent_StartOffset(AecsMemberComponent* component);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberComponent_SetStartOffset(AecsMemberComponent* component, double offset);
    [DllImport(Library)] internal static extern double aecsp_aecsMemberComponent_EndOffset(AecsMemberComponent* component);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberComponent_SetEndOffset(AecsMemberComponent* component, double offset);
    /// <summary>
    /// Both calls fill a caller-given box for one detail level, much as FindExtentsAtNode does for
    /// a whole member. The int result is the only sign of whether the box was written.
    /// </summary>
    [DllImport(Library)] internal static extern int aecsp_aecsMemberComponent_ExtentsAtStart(AecsMemberComponent* component, AecStructural.DetailLevel detailLevel, AecAecGe.AecGeBoundBox2d* extents);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberComponent_ExtentsAtEnd(AecsMemberComponent* component, AecStructural.DetailLevel detailLevel, AecAecGe.AecGeBoundBox2d* extents);

    /// <summary>
    /// A node id carries a RelativeEnd and a short index. The index is a signed 16-bit value,
    /// unlike the int indices used elsewhere, so it cannot go beyond 32767.
    /// </summary>
    [DllImport(Library)] internal static extern int aecsp_aecsMemberNodeComponent_SetReferenceNodeId(AecsMemberNodeComponent* node, AecsMemberNodeId* nodeId);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberNodeComponent_Extents(AecsMemberNodeComponent* node, AecStructural.DetailLevel detailLevel, AecAecGe.AecGeBoundBox2d* extents);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberNodeComponent_SetScale(AecsMemberNodeComponent* node, double scale);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberNodeComponent_SetRotation(AecsMemberNodeComponent* node, double rotation);
    /// <summary>
    /// U1 sends the flag as one byte rather than the four-byte default.
    /// </summary>
    [DllImport(Library)] internal static extern int aecsp_aecsMemberNodeComponent_SetMirror(AecsMemberNodeComponent* node, [MarshalAs(UnmanagedType.U1)] bool mirror);

    [DllImport(Library)] internal static extern AecsMemberNodeId.RelativeEnd aecsp_aecsMemberNodeId_RelativeEnd(AecsMemberNodeId* nodeId);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberNodeId_SetRelativeEnd(AecsMemberNodeId* nodeId, AecsMemberNodeId.RelativeEnd relativeEnd);
    [DllImport(Library)] internal static extern short aecsp_aecsMemberNodeId_Index(AecsMemberNodeId* nodeId);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberNodeId_SetIndex(AecsMemberNodeId* nodeId, short index);

    [DllImport(Library)] internal static extern int aecsp_aecsTrimPlane_SetPlane(AecsTrimPlane* trimPlane, AcGe.AcGePlane* plane);
    /// <summary>
    /// SetEnd takes an End, where Start is 1, End is 2 and Both is 3. No member of End is 0, so a
    /// zeroed or default End names none of them.
    /// </summary>
    [DllImport(Library)] internal static extern int aecsp_aecsTrimPlane_SetEnd(AecsTrimPlane* trimPlane, AecStructural.End end);

    [DllImport(Library)] internal static extern int aecsp_aecsMemberBodyModifier_SetBody(AecsMemberBodyModifier* bodyModifier, AModeler.Body* body);
    [DllImport(Library)] internal static extern ushort aecsp_aecsMemberBodyModifier_ComponentId(AecsMemberBodyModifier* bodyModifier);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberBodyModifier_SetComponentId(AecsMemberBodyModifier* bodyModifier, ushort componentId);
    [DllImport(Library)] internal static extern AecsMemberBodyModifier.OperationType aecsp_aecsMemberBodyModifier_OperationType(AecsMemberBodyModifier* bodyModifier);
    [DllImport(Library)] internal static extern int aecsp_aecsMemberBodyModifier_SetOperationType(AecsMemberBodyModifier* bodyModifier, AecsMemberBodyModifier.OperationType operationType);

    /// <summary>
    /// Every node shape call takes a DetailLevel (Low 0, Medium 1 or High 2). Curve counts,
    /// indices, removals and the profile check are each asked for one level at a time.
    /// </summary>
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberNodeShape_SetProfile(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel, AecAecGe.AecGeProfile* profile);
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberNodeShape_GetCurveCount(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel);
    [DllImport(Library)] internal static extern AcGe.AcGeCurve2d* aecsp_aecsDbMemberNodeShape_GetCurveAt(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel, int index);
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberNodeShape_AddCurve(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel, AcGe.AcGeCurve2d* curve);
    /// <summary>
    /// Both overloads bind the single export aecsp_aecsDbMemberNodeShape_AddCurveFromPolyline. C#
    /// picks the overload by pointer type, but the native function receives only an address, with
    /// nothing to show which kind of polyline it is.
    /// </summary>
    [DllImport(Library, EntryPoint = "aecsp_aecsDbMemberNodeShape_AddCurveFromPolyline")] internal static extern int aecsp_aecsDbMemberNodeShape_AddCurve(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel, AecAcDb.AcDbPolyline* polyline);
    [DllImport(Library, EntryPoint = "aecsp_aecsDbMemberNodeShape_AddCurveFromPolyline")] internal static extern int aecsp_aecsDbMemberNodeShape_AddCurve(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel, AecAcDb.AcDb2dPolyline* polyline);
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberNodeShape_RemoveCurveAt(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel, int index);
    [DllImport(Library)] internal static extern int aecsp_aecsDbMemberNodeShape_RemoveAllCurves(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel);
    [DllImport(Library)] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool aecsp_aecsDbMemberNodeShape_IsProfileDefined(AecsDbMemberNodeShape* shape, AecStructural.DetailLevel detailLevel);
}
