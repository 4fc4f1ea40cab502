// Stand-in of the CAD host: the host-side calls of its native objects (libAecHost), through which
// the example and the tests do the host's part: create native objects and set the facts that only
// the host decides.
using System;
using System.Runtime.InteropServices;

namespace StandIn
{
    public static class Host
    {
        internal const string Library = "AecHost";

        [DllImport(Library, EntryPoint = "host_create")]
        public static extern IntPtr Create(string nativeClass);

        [DllImport(Library, EntryPoint = "host_class")]
        internal static extern IntPtr ClassOf(IntPtr obj);

        [DllImport(Library, EntryPoint = "host_delete")]
        internal static extern void Delete(IntPtr obj);

        [DllImport(Library, EntryPoint = "host_alive")]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool Alive(IntPtr obj);

        [DllImport(Library, EntryPoint = "host_set_member")]
        public static extern void SetMember(IntPtr member, IntPtr style, double[] start, double[] end, int geometryType);

        [DllImport(Library, EntryPoint = "host_set_open_for_write")]
        public static extern void SetOpenForWrite(IntPtr style, [MarshalAs(UnmanagedType.U1)] bool open);

        [DllImport(Library, EntryPoint = "host_set_name", CharSet = CharSet.Unicode)]
        public static extern void SetName(IntPtr component, string name);

        [DllImport(Library, EntryPoint = "host_set_path")]
        public static extern void SetPath(IntPtr interference, long[] ids, int count);

        [DllImport(Library, EntryPoint = "host_set_enhanced")]
        public static extern void SetEnhanced(IntPtr columnGrid, [MarshalAs(UnmanagedType.U1)] bool enhanced);

        [DllImport(Library, EntryPoint = "host_get")]
        public static extern double Get(IntPtr obj, string field);

        [DllImport(Library, EntryPoint = "host_set_plane")]
        internal static extern void SetPlane(IntPtr plane, double a, double b, double c, double d);

        [DllImport(Library, EntryPoint = "host_set_volume")]
        internal static extern void SetVolume(IntPtr body, double volume);

        [DllImport(Library, EntryPoint = "host_add_vertex")]
        internal static extern void AddVertex(IntPtr path, double x, double y);

        [DllImport(Library, EntryPoint = "host_vertex_count")]
        internal static extern int VertexCount(IntPtr path);

        [DllImport(Library, EntryPoint = "host_vertex")]
        internal static extern void Vertex(IntPtr path, int index, double[] xy);

        [DllImport(Library, EntryPoint = "host_ids_count")]
        internal static extern int IdsCount(IntPtr ids);

        [DllImport(Library, EntryPoint = "host_ids_at")]
        internal static extern long IdsAt(IntPtr ids, int index);
    }
}
