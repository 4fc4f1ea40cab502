/*
 * Tests the member style's component list and the component and node types it holds. Components
 * have two kinds of position. One is a zero-based list index used by the indexer, RemoveAt and
 * SwapComponents. The other is a one-based id read through GetComponent: it is given in add order
 * and stays with its component when SwapComponents reorders the list. Node tests show extents
 * derived from scale, rotation and mirror, and show that a node stores a copy of the id it is
 * given.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Aec.Structural;
using Autodesk.Aec.Structural.DatabaseServices;
using StandIn;
using Xunit;

public class MemberStyleTests
{
    /// <summary>
    /// Adds the components in order, so component i gets index i and id i+1.
    /// </summary>
    static MemberStyle StyleOf(params MemberComponent[] components)
    {
        MemberStyle style = Make.Wrapped<MemberStyle>("AecsDbMemberStyle");
        foreach (MemberComponent component in components)
            style.Components.Add(component);
        return style;
    }

    [Fact]
    public void StyleAutoTrimIsStoredAndReadBack()
    {
        MemberStyle style = StyleOf();
        style.AutoTrim = true;
        Assert.True(style.AutoTrim);
    }

    [Fact]
    public void ComponentsAreAddedWithIdsReadRemovedAndCleared()
    {
        MemberComponent flange = Make.Component("flange"), web = Make.Component("web");
        MemberStyle style = StyleOf();

        Assert.Equal(0, style.Components.Add(flange));
        Assert.Equal(1, style.Components.Add(web));
        Assert.False(flange.AutoDelete);
        Assert.Equal(2, style.Components.Count);
        MemberComponent first = style.Components[0];
        Assert.Equal(flange.UnmanagedObject, first.UnmanagedObject);
        Assert.False(first.AutoDelete);
        // GetComponent looks up by id, not by index: id 1 is flange and id 2 is web.
        Assert.Equal(flange.UnmanagedObject, style.Components.GetComponent(1).UnmanagedObject);
        Assert.Equal(web.UnmanagedObject, style.Components.GetComponent(2).UnmanagedObject);

        // Removing index 0 deletes flange natively and moves web to index 0.
        style.Components.RemoveAt(0);
        Assert.False(Host.Alive(flange.UnmanagedObject));
        Assert.Equal("web", style.Components[0].Name);
        style.Components.Clear();
        Assert.Equal(0, style.Components.Count);
        Assert.False(Host.Alive(web.UnmanagedObject));
    }

    [Fact]
    public void SwapKeepsIdsAndCopyToAndEnumerationFollowTheOrder()
    {
        MemberStyle style = StyleOf(Make.Component("flange"), Make.Component("web"));

        style.Components.SwapComponents(0, 1);

        Assert.Equal("web", style.Components[0].Name);
        // Id 1 still names flange even though flange now sits at index 1.
        Assert.Equal("flange", style.Components.GetComponent(1).Name);
        MemberComponent[] copy = new MemberComponent[3];
        // Offset 1 fills copy[1] and copy[2] in the swapped order.
        style.Components.CopyTo(copy, 1);
        Assert.Equal(new[] { "web", "flange" }, copy.Skip(1).Select(c => c.Name));
        Assert.Equal(new[] { "web", "flange" }, style.Components.Cast<MemberComponent>().Select(c => c.Name));
    }

    [Fact]
    public void StyleErrorPaths()
    {
        MemberStyle style = StyleOf(Make.Component("flange"), Make.Component("web"));

        // With two components, the three out-of-range lookups fail differently. Swapping with 2
        // throws IndexOutOfRangeException, GetComponent(3) returns null and RemoveAt(2) throws
        // ArgumentOutOfRangeException.
        Assert.Throws<IndexOutOfRangeException>(() => style.Components.SwapComponents(0, 2));
        Assert.Null(style.Components.GetComponent(3));
        Assert.Throws<ArgumentOutOfRangeException>(() => style.Components.RemoveAt(2));
        Assert.Throws<ArgumentException>(() => style.Components.CopyTo(new MemberComponent[2], 1));
        // Once the style is not open for write, even a valid RemoveAt(0) fails natively, and the
        // count stays 2.
        Host.SetOpenForWrite(style.UnmanagedObject, false);
        Assert.Throws<ExternalException>(() => style.Components.RemoveAt(0));
        Assert.Equal(2, style.Components.Count);
    }

    [Fact]
    public void ComponentKeepsItsSettingsAndNodes()
    {
        MemberComponent component = Make.Component("flange");
        MemberNodeComponent oldStart = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");
        MemberNodeComponent start = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");
        MemberNodeComponent end = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");

        component.Priority = 3;
        component.StartOffset = 1.5;
        component.EndOffset = -2;
        // Assigning a second start node deletes the first one, and the component takes ownership
        // of the new one.
        component.StartNode = oldStart;
        component.StartNode = start;
        component.EndNode = end;
        // Setting the scale after assignment still shows in ExtentsAtStart, so the component uses
        // the node object it was given.
        start.Scale = 2;

        Assert.Equal("flange", component.Name);
        Assert.Equal(3, Host.Get(component.UnmanagedObject, "priority"));
        Assert.Equal(1.5, component.StartOffset);
        Assert.Equal(-2, component.EndOffset);
        Assert.False(start.AutoDelete);
        Assert.False(Host.Alive(oldStart.UnmanagedObject));
        // A unit box scaled by 2 gives 0..2 at the start, and the unscaled end node gives 0..1.
        Box.Equal(0, 0, 2, 2, component.ExtentsAtStart(DetailLevel.Medium));
        Box.Equal(0, 0, 1, 1, component.ExtentsAtEnd(DetailLevel.Medium));
    }

    [Fact]
    public void ComponentExtentsFailWithoutThatNode()
    {
        MemberComponent component = Make.Component("web");
        // Only a start node is set, so asking for end extents throws.
        component.StartNode = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");

        Assert.Throws<ExternalException>(() => component.ExtentsAtEnd(DetailLevel.Low));
    }

    [Fact]
    public void NodeExtentsFollowScaleRotationAndMirror()
    {
        MemberNodeComponent node = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");
        node.Scale = 2;
        node.Rotation = Math.PI / 2;
        // Scale 2 gives the box 0..2. A quarter turn maps (x, y) to (-y, x), which gives x from -2
        // to 0 and y from 0 to 2.
        Box.Equal(-2, 0, 0, 2, node.Extents(DetailLevel.High));

        node.Mirror = true;
        // Mirroring moves the y range to -2..0.
        Box.Equal(-2, -2, 0, 0, node.Extents(DetailLevel.High));
    }

    [Fact]
    public void NodeIdIsStoredAndTheNodeKeepsItsOwnCopy()
    {
        MemberNodeId id = Make.Wrapped<MemberNodeId>("AecsMemberNodeId");
        MemberNodeComponent node = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");
        id.RelativeEnd = RelativeEnd.End;
        id.Index = 4;
        // The node copies the id's fields here. Changing Index to 7 afterwards leaves the node's
        // stored index at 4, and RelativeEnd.End reads back as native value 1.
        node.ReferenceNodeId = id;
        id.Index = 7;

        Assert.Equal(RelativeEnd.End, id.RelativeEnd);
        Assert.Equal(7, id.Index);
        Assert.Equal(1, Host.Get(node.UnmanagedObject, "end"));
        Assert.Equal(4, Host.Get(node.UnmanagedObject, "index"));
    }

    [Fact]
    public void NodeErrorPaths()
    {
        MemberNodeId id = Make.Wrapped<MemberNodeId>("AecsMemberNodeId");
        MemberNodeComponent node = Make.Wrapped<MemberNodeComponent>("AecsMemberNodeComponent");

        // RelativeEnd value 2 is rejected.
        Assert.Throws<ExternalException>(() => id.RelativeEnd = (RelativeEnd)2);
        Assert.Throws<ExternalException>(() => node.Extents((DetailLevel)3));
    }
}
