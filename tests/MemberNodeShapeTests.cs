/*
 * Checks how a member node shape keeps profiles and 2D curves separately per detail level. A
 * profile set for a level replaces and deletes the previous one. An added Curve2d is taken over by
 * the shape, while a Polyline is read and stays owned by the caller. Invalid detail levels and
 * null arguments throw ExternalException, and a rejected value stays owned by the caller.
 */
using System.Runtime.InteropServices;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.Structural;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using StandIn;
using Xunit;

public class MemberNodeShapeTests
{
    [Fact]
    public void ProfilesAreHandedToTheShapePerDetailLevel()
    {
        MemberNodeShape shape = Make.Wrapped<MemberNodeShape>("AecsDbMemberNodeShape");
        Profile older = new Profile(), newer = new Profile();

        // Setting Medium twice hands newer to the shape and deletes older's native profile.
        shape.SetProfile(DetailLevel.Medium, older);
        shape.SetProfile(DetailLevel.Medium, newer);

        Assert.False(newer.AutoDelete);
        Assert.False(Host.Alive(older.UnmanagedObject));
        Assert.True(shape.IsProfileDefined(DetailLevel.Medium));
        // Only the level that was set reports a profile.
        Assert.False(shape.IsProfileDefined(DetailLevel.High));
    }

    [Fact]
    public void ProfileErrorPaths()
    {
        MemberNodeShape shape = Make.Wrapped<MemberNodeShape>("AecsDbMemberNodeShape");
        Profile profile = new Profile();

        Assert.Throws<ExternalException>(() => shape.SetProfile(DetailLevel.Low, null));
        // DetailLevel 3 is rejected.
        Assert.Throws<ExternalException>(() => shape.SetProfile((DetailLevel)3, profile));
        Assert.True(profile.AutoDelete);
        Assert.False(shape.IsProfileDefined(DetailLevel.Low));
    }

    [Fact]
    public void CurvesAreKeptPerDetailLevel()
    {
        MemberNodeShape shape = Make.Wrapped<MemberNodeShape>("AecsDbMemberNodeShape");
        // The curve kinds used are a Curve2d segment, a three-vertex Polyline and a two-vertex
        // Polyline2d.
        Curve2d curve = new Curve2d(new Point2d(0, 0), new Point2d(1, 1));
        Polyline polyline = new Polyline();
        polyline.AddVertex(new Point2d(0, 0));
        polyline.AddVertex(new Point2d(2, 0));
        polyline.AddVertex(new Point2d(2, 3));
        Polyline2d polyline2d = new Polyline2d();
        polyline2d.AddVertex(new Point2d(-1, -1));
        polyline2d.AddVertex(new Point2d(4, 5));

        shape.AddCurve(DetailLevel.Low, curve);
        shape.AddCurve(DetailLevel.Low, polyline);
        shape.AddCurve(DetailLevel.High, polyline2d);

        Assert.False(curve.AutoDelete);
        // The Polyline keeps AutoDelete true, so the shape stores a curve built from its vertices
        // rather than the object itself.
        Assert.True(polyline.AutoDelete);
        Assert.Equal(curve.UnmanagedObject, shape.GetCurveAt(DetailLevel.Low, 0).UnmanagedObject);
        Curve2d fromPolyline = shape.GetCurveAt(DetailLevel.Low, 1);
        // The stored curve runs from the polyline's first vertex (0,0) to its last vertex (2,3).
        Assert.Equal(new Point2d(0, 0), fromPolyline.StartPoint);
        Assert.Equal(new Point2d(2, 3), fromPolyline.EndPoint);
        Assert.Equal(new Point2d(4, 5), shape.GetCurveAt(DetailLevel.High, 0).EndPoint);
        // Index 2 is past the two Low curves and returns null instead of throwing.
        Assert.Null(shape.GetCurveAt(DetailLevel.Low, 2));
        Assert.Equal(0, shape.GetCurveCount(DetailLevel.Medium));

        // Removing index 0 deletes the native Curve2d, and the polyline curve moves to index 0.
        shape.RemoveCurveAt(DetailLevel.Low, 0);
        Assert.False(Host.Alive(curve.UnmanagedObject));
        Assert.Equal(1, shape.GetCurveCount(DetailLevel.Low));
        // Clears Low only; the High curve remains.
        shape.RemoveAllCurves(DetailLevel.Low);
        Assert.Equal(0, shape.GetCurveCount(DetailLevel.Low));
        Assert.Equal(1, shape.GetCurveCount(DetailLevel.High));
    }

    [Fact]
    public void CurveErrorPaths()
    {
        MemberNodeShape shape = Make.Wrapped<MemberNodeShape>("AecsDbMemberNodeShape");
        Curve2d curve = new Curve2d(new Point2d(0, 0), new Point2d(1, 1));

        // Removing from a level with no curves throws.
        Assert.Throws<ExternalException>(() => shape.RemoveCurveAt(DetailLevel.Low, 0));
        Assert.Throws<ExternalException>(() => shape.AddCurve((DetailLevel)3, curve));
        Assert.True(curve.AutoDelete);
        Assert.Throws<ExternalException>(() => shape.RemoveAllCurves((DetailLevel)(-1)));
    }
}
