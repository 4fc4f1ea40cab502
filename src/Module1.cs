// Binding: the native entry points that the wrappers call as Module1.*, declared into the host's
// native library (here its stand-in, libAecHost).
using System.Runtime.InteropServices;

internal static unsafe class Module1
{
    private const string Library = "AecHost";

    [DllImport(Library, EntryPoint = "Module1_rc")] internal static extern AecStructural.Justification rc(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_rd")] internal static extern Acad.ErrorStatus rd(AecsDbMember* member, AecStructural.Justification value);
    [DllImport(Library, EntryPoint = "Module1_qz")] internal static extern AecStructural.MemberType qz(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_ra")] internal static extern Acad.ErrorStatus ra(AecsDbMember* member, AecStructural.MemberType value);
    [DllImport(Library, EntryPoint = "Module1_qy")] internal static extern double qy(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qx")] internal static extern Acad.ErrorStatus qx(AecsDbMember* member, double value);
    [DllImport(Library, EntryPoint = "Module1_qw")] internal static extern double qw(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qv")] internal static extern Acad.ErrorStatus qv(AecsDbMember* member, double value);
    [DllImport(Library, EntryPoint = "Module1_qu")] internal static extern Acad.ErrorStatus qu(AecsDbMember* member, double startOffset, double endOffset);
    [DllImport(Library, EntryPoint = "Module1_qt")] internal static extern double qt(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qs")] internal static extern Acad.ErrorStatus qs(AecsDbMember* member, double value);
    [DllImport(Library, EntryPoint = "Module1_pz")] internal static extern AecStructural.TrimType pz(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qa")] internal static extern Acad.ErrorStatus qa(AecsDbMember* member, AecStructural.TrimType value);
    [DllImport(Library, EntryPoint = "Module1_qr")] internal static extern Acad.ErrorStatus qr(AecsDbMember* member, AecStructural.DetailLevel detailLevel, int index, AecGeBoundBox2d* extents, int priority);
    [DllImport(Library, EntryPoint = "Module1_qq")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool qq(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qn")] internal static extern double qn(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_ql")] internal static extern AecStructural.GeomType ql(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qj")] internal static extern AecStructural.OverallJustification qj(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qk")] internal static extern Acad.ErrorStatus qk(AecsDbMember* member, AecStructural.OverallJustification value);
    [DllImport(Library, EntryPoint = "Module1_qh")] internal static extern AecStructural.ComponentsJustification qh(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_qi")] internal static extern Acad.ErrorStatus qi(AecsDbMember* member, AecStructural.ComponentsJustification value);
    [DllImport(Library, EntryPoint = "Module1_qc")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool qc(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_px")] internal static extern int px(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_pw")] internal static extern int pw(AecsDbMember* member);
    [DllImport(Library, EntryPoint = "Module1_sb")] internal static extern Acad.ErrorStatus sb(AecsDbMember* member, AecsMemberBodyModifier* bodyModifier);
    [DllImport(Library, EntryPoint = "Module1_sc")] internal static extern AecsMemberBodyModifier* sc(AecsDbMember* member, int index);
    [DllImport(Library, EntryPoint = "Module1_sa")] internal static extern Acad.ErrorStatus sa(AecsDbMember* member, int index);
    [DllImport(Library, EntryPoint = "Module1_to")] internal static extern AecsMemberInterference* to(AecsDbMember* member, int index);
    [DllImport(Library, EntryPoint = "Module1_tm")] internal static extern Acad.ErrorStatus tm(AecsDbMember* member, int index);

    [DllImport(Library, EntryPoint = "Module1_rh")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool rh(AecsDbMemberStyle* style);
    [DllImport(Library, EntryPoint = "Module1_ri")] internal static extern Acad.ErrorStatus ri(AecsDbMemberStyle* style, [MarshalAs(UnmanagedType.U1)] bool value);

    [DllImport(Library, EntryPoint = "Module1_th")] internal static extern AecsMemberInterference.ShrinkWrapEffect th(AecsMemberInterference* interference);
    [DllImport(Library, EntryPoint = "Module1_tg")] internal static extern Acad.ErrorStatus tg(AecsMemberInterference* interference, AecsMemberInterference.ShrinkWrapEffect value);
    [DllImport(Library, EntryPoint = "Module1_tf")] internal static extern Acad.ErrorStatus tf(AecsMemberInterference* interference, NativeBlock24A* ids);
    [DllImport(Library, EntryPoint = "Module1_te")] internal static extern Acad.ErrorStatus te(AecsMemberInterference* interference);
    [DllImport(Library, EntryPoint = "Module1_tc")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool tc(AecsMemberInterference* interference);
    [DllImport(Library, EntryPoint = "Module1_tb")] internal static extern void tb(AecsMemberInterference* interference, [MarshalAs(UnmanagedType.U1)] bool value);
    [DllImport(Library, EntryPoint = "Module1_ta")] [return: MarshalAs(UnmanagedType.U1)] internal static extern bool ta(AecsMemberInterference* interference);
    [DllImport(Library, EntryPoint = "Module1_sz")] internal static extern void sz(AecsMemberInterference* interference, [MarshalAs(UnmanagedType.U1)] bool value);

    [DllImport(Library, EntryPoint = "Module1_jv")] internal static extern void jv(AecEnhancedColumnGridData* data);
    [DllImport(Library, EntryPoint = "Module1_delete")] internal static extern void delete(void* block, ulong size);
}
