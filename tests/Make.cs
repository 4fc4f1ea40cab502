/*
 * Helpers that let a test do the host's part in one call. Wrapped creates a native object of the
 * named class and wraps it with autoDelete on, and Component also sets the component's name.
 * Member places a member from (1, 2, 3) to (1 + length, 2, 3), so with the default length of 10 it
 * ends at (11, 2, 3); a null style passes IntPtr.Zero. Box compares a box's four coordinates with
 * expected values to within 1e-9.
 */
using System;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using StandIn;

/// <summary>Does the host's part: creates native objects of the stand-in and wraps them.</summary>
static class Make
{
    public static T Wrapped<T>(string nativeClass) where T : RXObject
    {
        return (T)RXObject.Create(Host.Create(nativeClass), true);
    }

    public static MemberComponent Component(string name)
    {
        MemberComponent component = Wrapped<MemberComponent>("AecsMemberComponent");
        Host.SetName(component.UnmanagedObject, name);
        return component;
    }

    public static Member Member(MemberStyle style = null, double length = 10, GeometryType geometryType = GeometryType.Line)
    {
        Member member = Wrapped<Member>("AecsDbMember");
        Host.SetMember(member.UnmanagedObject, style?.UnmanagedObject ?? IntPtr.Zero, new double[] { 1, 2, 3 }, new double[] { 1 + length, 2, 3 }, (int)geometryType);
        return member;
    }
}

static class Box
{
    public static void Equal(double minX, double minY, double maxX, double maxY, Autodesk.Aec.Geometry.BoundBox2d box)
    {
        Xunit.Assert.Equal(new[] { minX, minY, maxX, maxY },
            new[] { box.MinPoint.X, box.MinPoint.Y, box.MaxPoint.X, box.MaxPoint.Y }, new Tolerance());
    }

    private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-9; }
        /// <summary>
        /// Every value hashes to 0 because values within the tolerance of each other count as
        /// equal, so they must share a hash.
        /// </summary>
        public int GetHashCode(double value) { return 0; }
    }
}
