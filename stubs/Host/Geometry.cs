// Stand-in of the CAD host's managed geometry and database types: not the host. Each holds a
// native object of the stand-in and carries only what the library, the example and the tests call.
using System;
using Autodesk.AutoCAD.Runtime;
using StandIn;

namespace Autodesk.AutoCAD.Geometry
{
    public readonly struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }

    /// <summary>A curve through a list of points, from StartPoint to EndPoint.</summary>
    public class Curve2d : DisposableWrapper
    {
        protected Curve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        /// <summary>
        /// AutoCAD's Curve2d is abstract and has no public constructor, whereas this stub builds a
        /// two-point curve directly.
        /// </summary>
        public Curve2d(Point2d start, Point2d end) : base(Host.Create("AcGeCurve2d"), true)
        {
            Host.AddVertex(UnmanagedObject, start.X, start.Y);
            Host.AddVertex(UnmanagedObject, end.X, end.Y);
        }

        public static Curve2d Create(IntPtr unmanagedPointer, bool autoDelete) { return new Curve2d(unmanagedPointer, autoDelete); }

        public Point2d StartPoint { get { return Vertex(0); } }

        public Point2d EndPoint { get { return Vertex(Host.VertexCount(UnmanagedObject) - 1); } }

        private Point2d Vertex(int index)
        {
            double[] xy = new double[2];
            Host.Vertex(UnmanagedObject, index, xy);
            return new Point2d(xy[0], xy[1]);
        }
    }

    /// <summary>The plane a x + b y + c z = d.</summary>
    public class Plane : DisposableWrapper
    {
        public Plane(double a, double b, double c, double d) : base(Host.Create("AcGePlane"), true)
        {
            Host.SetPlane(UnmanagedObject, a, b, c, d);
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public readonly struct ObjectId
    {
        internal ObjectId(long oldId) { OldId = oldId; }
        public long OldId { get; }
    }

    public class ObjectIdCollection : DisposableWrapper
    {
        public ObjectIdCollection() : base(Host.Create("AcDbObjectIdArray"), true) { }

        public int Count { get { return Host.IdsCount(UnmanagedObject); } }

        public ObjectId this[int index] { get { return new ObjectId(Host.IdsAt(UnmanagedObject, index)); } }
    }

    public class Polyline : DisposableWrapper
    {
        public Polyline() : base(Host.Create("AcDbPolyline"), true) { }

        /// <summary>
        /// AutoCAD's Polyline has no AddVertex; it adds vertices through AddVertexAt, which takes
        /// an index, a bulge and start and end widths.
        /// </summary>
        public void AddVertex(Geometry.Point2d point) { Host.AddVertex(UnmanagedObject, point.X, point.Y); }
    }

    public class Polyline2d : DisposableWrapper
    {
        public Polyline2d() : base(Host.Create("AcDb2dPolyline"), true) { }

        /// <summary>
        /// AutoCAD's Polyline2d has no AddVertex that takes a point; it takes Vertex2d objects
        /// through AppendVertex.
        /// </summary>
        public void AddVertex(Geometry.Point2d point) { Host.AddVertex(UnmanagedObject, point.X, point.Y); }
    }
}

namespace Autodesk.Aec.Geometry
{
    public class Profile : DisposableWrapper
    {
        public Profile() : base(Host.Create("AecGeProfile"), true) { }

        public void AddVertex(Autodesk.AutoCAD.Geometry.Point2d point) { Host.AddVertex(UnmanagedObject, point.X, point.Y); }
    }

    /// <summary>A box whose native storage holds min x, min y, max x and max y.</summary>
    public class BoundBox2d : DisposableWrapper
    {
        public BoundBox2d() : base(Host.Create("AecGeBoundBox2d"), true) { }

        public unsafe Autodesk.AutoCAD.Geometry.Point2d MinPoint
        {
            get { double* box = (double*)UnmanagedObject; return new Autodesk.AutoCAD.Geometry.Point2d(box[0], box[1]); }
        }

        public unsafe Autodesk.AutoCAD.Geometry.Point2d MaxPoint
        {
            get { double* box = (double*)UnmanagedObject; return new Autodesk.AutoCAD.Geometry.Point2d(box[2], box[3]); }
        }
    }
}

namespace Autodesk.Aec.Modeler
{
    public class Body : DisposableWrapper
    {
        public Body(double volume) : base(Host.Create("Body"), true)
        {
            Host.SetVolume(UnmanagedObject, volume);
        }
    }
}

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class ImpObject : RXObject
    {
        protected ImpObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class DictionaryRecord : RXObject
    {
        protected DictionaryRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class Dictionary : RXObject
    {
        protected Dictionary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class LayoutTool : RXObject
    {
        protected LayoutTool(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public virtual bool SupportsBaseCurveCommands { get { return false; } }
    }

    [Wrapper("AecDbLayoutGrid2d")]
    public class LayoutGrid2d : RXObject
    {
        protected LayoutGrid2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}
