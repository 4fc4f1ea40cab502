/*
 * Tests a member's placement settings, length, geometry queries and per-node extents. StyleOf
 * builds each component from a (priority, start scale, end scale) tuple and gives it its own start
 * and end nodes, so the extents have known sizes. FindExtentsAtNode unites the extents of the
 * components at the given node whose priority is no higher than the given limit, and throws when
 * no component qualifies.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.Structural;
using Autodesk.Aec.Structural.DatabaseServices;
using Xunit;

public class MemberTests
{
    /// <summary>
    /// Each tuple becomes one component, with unit-box nodes scaled by startScale and endScale.
    /// </summary>
    static MemberStyle StyleOf(params (short priority, double startScale, double endScale)[] components)
    {
        MemberStyle style = Make.Wrapped<MemberStyle>("AecsDbMemberStyle");
        foreach (var (priority, startScale, endScale) in components)
        {
            MemberComponent component = Make.Component("part");
            component.Priority = priority;
            MemberNodeComponent start = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");
            MemberNodeComponent end = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");
            start.Scale = startScale;
            end.Scale = endScale;
            component.StartNode = start;
            component.EndNode = end;
            style.Components.Add(component);
        }
        return style;
    }

    [Fact]
    public void PlacementSettingsAreStoredAndReadBack()
    {
        Member member = Make.Member();
        member.Justification = Justification.TopRight;
        member.MemberType = MemberType.Brace;
        member.Roll = 0.25;
        member.AutoTrim = TrimType.MemberAutoTrimYes;
        member.JustificationOverallExtents = OverallJustification.EachNode;
        member.JustificationComponentsExtents = ComponentsJustification.JustifyAll;

        Assert.Equal(Justification.TopRight, member.Justification);
        Assert.Equal(MemberType.Brace, member.MemberType);
        Assert.Equal(0.25, member.Roll);
        Assert.Equal(TrimType.MemberAutoTrimYes, member.AutoTrim);
        Assert.Equal(OverallJustification.EachNode, member.JustificationOverallExtents);
        Assert.Equal(ComponentsJustification.JustifyAll, member.JustificationComponentsExtents);
    }

    [Fact]
    public void PlacementValueOutsideItsNativeEnumThrows()
    {
        Member member = Make.Member();
        // Each cast value is one the native setter rejects. After all five failures the
        // justification still holds its starting value, Baseline.
        Assert.Throws<ExternalException>(() => member.Justification = (Justification)10);
        Assert.Throws<ExternalException>(() => member.MemberType = (MemberType)3);
        Assert.Throws<ExternalException>(() => member.AutoTrim = (TrimType)(-2));
        Assert.Throws<ExternalException>(() => member.JustificationOverallExtents = (OverallJustification)2);
        Assert.Throws<ExternalException>(() => member.JustificationComponentsExtents = (ComponentsJustification)2);
        Assert.Equal(Justification.Baseline, member.Justification);
    }

    [Fact]
    public void LengthIsTheBaselinePlusBothOffsets()
    {
        // Baseline length 10, plus start offset 1, plus end offset 2, gives a Length of 13.
        Member member = Make.Member(length: 10);
        member.StartOffset = 1;
        member.EndOffset = 2;
        Assert.Equal(1, member.StartOffset);
        Assert.Equal(2, member.EndOffset);
        Assert.Equal(13, member.Length);

        // Sets both offsets at once: 10 + 0.5 + (-1) = 9.5, so a negative offset shortens the
        // member.
        member.SetStartEndOffset(0.5, -1);
        Assert.Equal(0.5, member.StartOffset);
        Assert.Equal(-1, member.EndOffset);
        Assert.Equal(9.5, member.Length);
    }

    [Fact]
    public void GeometryQueriesFollowTheHostsGeometryAndTheStyle()
    {
        MemberStyle style = StyleOf((1, 1, 1));
        Member arc = Make.Member(style, geometryType: GeometryType.Arc);
        Member polyline = Make.Member(style, geometryType: GeometryType.Polyline);

        Assert.Equal(GeometryType.Arc, arc.GeometryType);
        // Arc and Line members support base curve commands, and a Polyline member does not.
        Assert.True(arc.SupportsBaseCurveCommands);
        Assert.True(Make.Member(geometryType: GeometryType.Line).SupportsBaseCurveCommands);
        Assert.False(polyline.SupportsBaseCurveCommands);
        Assert.True(arc.IsSimple);

        style.Components.Add(Make.Component("web"));
        // The style shared with arc gains a second component after the member was made, and
        // IsSimple reflects that change.
        Assert.False(arc.IsSimple);
    }

    [Fact]
    public void ExtentsAtNodeUniteTheComponentsUpToThePriority()
    {
        Member member = Make.Member(StyleOf((1, 2, 3), (5, 4, 0.5)));

        // Node 0 with limit 1 takes only the first component (start scale 2), giving 0..2. Limit 5
        // adds the second (scale 4), giving 0..4. Node 1 unites end scales 3 and 0.5, giving 0..3.
        Box.Equal(0, 0, 2, 2, member.FindExtentsAtNode(DetailLevel.Low, 0, 1));
        Box.Equal(0, 0, 4, 4, member.FindExtentsAtNode(DetailLevel.Low, 0, 5));
        Box.Equal(0, 0, 3, 3, member.FindExtentsAtNode(DetailLevel.Low, 1, 5));
    }

    [Fact]
    public void ExtentsAtNodeErrorPaths()
    {
        Member member = Make.Member(StyleOf((2, 1, 1)));

        // Node index 2 is rejected natively, and -1 throws ArgumentOutOfRangeException.
        Assert.Throws<ExternalException>(() => member.FindExtentsAtNode(DetailLevel.Low, 2, 2));
        Assert.Throws<ArgumentOutOfRangeException>(() => member.FindExtentsAtNode(DetailLevel.Low, -1, 2));
        // Limit 1 is below the only component's priority of 2, so no component qualifies and the
        // call throws.
        Assert.Throws<ExternalException>(() => member.FindExtentsAtNode(DetailLevel.Low, 0, 1));
    }
}
