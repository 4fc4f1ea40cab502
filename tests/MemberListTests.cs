/*
 * Tests the member's three lists (trim planes, body modifiers and interferences) and the element
 * types they hold, using native objects made by Make.Wrapped and read through Host. Each list test
 * adds or inserts wrappers and checks that the member took ownership, because AutoDelete turns
 * false. It then compares items by UnmanagedObject pointer rather than by wrapper reference, and
 * finally removes items and checks that the removed native object is gone. Element tests set a
 * property, dispose the source value and read the native fields back, which shows the setter kept
 * its own copy.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Aec.Modeler;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using StandIn;
using Xunit;

public class MemberListTests
{
    [Fact]
    public void TrimPlanesAreAddedInsertedReadAndRemoved()
    {
        Member member = Make.Member();
        TrimPlane first = Make.Wrapped<TrimPlane>("AecsTrimPlane"), second = Make.Wrapped<TrimPlane>("AecsTrimPlane");
        TrimPlane last = Make.Wrapped<TrimPlane>("AecsTrimPlane");

        // Add returns the new item's index, which is 0 on an empty list. Inserting first at 0 and
        // then last at 2 (equal to Count at that moment) gives the order first, second, last.
        Assert.Equal(0, member.TrimPlanes.Add(second));
        member.TrimPlanes.Insert(0, first);
        member.TrimPlanes.Insert(2, last);

        // After Insert the wrapper no longer deletes its native plane, so ownership now lies with
        // the member's list.
        Assert.False(first.AutoDelete);
        Assert.Equal(3, member.TrimPlanes.Count);
        // The indexer's wrapper is matched by native pointer, not by reference. It must also
        // report AutoDelete false, so it does not claim the member's plane.
        Assert.Equal(first.UnmanagedObject, member.TrimPlanes[0].UnmanagedObject);
        Assert.False(member.TrimPlanes[0].AutoDelete);
        TrimPlane[] copy = new TrimPlane[3];
        member.TrimPlanes.CopyTo(copy, 0);
        // CopyTo and enumeration must both follow insertion order.
        Assert.Equal(new[] { first, second, last }.Select(p => p.UnmanagedObject), copy.Select(p => p.UnmanagedObject));
        Assert.Equal(copy.Select(p => p.UnmanagedObject), member.TrimPlanes.Cast<TrimPlane>().Select(p => p.UnmanagedObject));

        // Removing index 1 deletes second's native plane and shifts last down to index 1.
        member.TrimPlanes.RemoveAt(1);
        Assert.False(Host.Alive(second.UnmanagedObject));
        Assert.Equal(last.UnmanagedObject, member.TrimPlanes[1].UnmanagedObject);
        // Clear also deletes the remaining native planes, which is checked here on first.
        member.TrimPlanes.Clear();
        Assert.Equal(0, member.TrimPlanes.Count);
        Assert.False(Host.Alive(first.UnmanagedObject));
    }

    [Fact]
    public void TrimPlaneStoresACopyOfThePlaneAndItsEnd()
    {
        TrimPlane trimPlane = Make.Wrapped<TrimPlane>("AecsTrimPlane");
        // The coefficients c=1 and d=5 are read back after this Plane is disposed, so the setter
        // must copy them. TrimPlaneFrom.Both reads back as native value 3.
        Plane plane = new Plane(0, 0, 1, 5);
        trimPlane.Plane = plane;
        trimPlane.End = TrimPlaneFrom.Both;
        plane.Dispose();

        Assert.Equal(1, Host.Get(trimPlane.UnmanagedObject, "c"));
        Assert.Equal(5, Host.Get(trimPlane.UnmanagedObject, "d"));
        Assert.Equal(3, Host.Get(trimPlane.UnmanagedObject, "end"));
    }

    [Fact]
    public void TrimPlaneErrorPaths()
    {
        Member member = Make.Member();
        TrimPlane trimPlane = Make.Wrapped<TrimPlane>("AecsTrimPlane");
        // Two planes give Count 2, so valid insert positions are 0 to 2 and valid removal indexes
        // are 0 and 1.
        member.TrimPlanes.Add(Make.Wrapped<TrimPlane>("AecsTrimPlane"));
        member.TrimPlanes.Add(Make.Wrapped<TrimPlane>("AecsTrimPlane"));

        // The rejected insert leaves the wrapper still owning its native plane.
        Assert.Throws<ExternalException>(() => member.TrimPlanes.Insert(3, trimPlane));
        Assert.True(trimPlane.AutoDelete);
        Assert.Throws<ExternalException>(() => member.TrimPlanes.RemoveAt(2));
        // Copying 2 items into a 2-slot array from offset 1 would need 3 slots.
        Assert.Throws<ArgumentException>(() => member.TrimPlanes.CopyTo(new TrimPlane[2], 1));
        Assert.Throws<ExternalException>(() => trimPlane.Plane = null);
        // Both 0 and 4 are rejected, on either side of the accepted values that include 3.
        Assert.Throws<ExternalException>(() => trimPlane.End = (TrimPlaneFrom)0);
        Assert.Throws<ExternalException>(() => trimPlane.End = (TrimPlaneFrom)4);
        // None of the failed calls changed the list.
        Assert.Equal(2, member.TrimPlanes.Count);
    }

    [Fact]
    public void BodyModifiersAreAddedReadAndRemoved()
    {
        Member member = Make.Member();
        MemberBodyModifier first = Make.Wrapped<MemberBodyModifier>("AecsMemberBodyModifier");
        MemberBodyModifier second = Make.Wrapped<MemberBodyModifier>("AecsMemberBodyModifier");

        Assert.Equal(0, member.BodyModifiers.Add(first));
        Assert.Equal(1, member.BodyModifiers.Add(second));
        Assert.False(first.AutoDelete);
        // The member-level BodyModifierCount agrees with the list's Count.
        Assert.Equal(2, member.BodyModifierCount);
        Assert.Equal(second.UnmanagedObject, member.BodyModifiers[1].UnmanagedObject);
        MemberBodyModifier[] copy = new MemberBodyModifier[3];
        // Offset 1 into 3 slots puts first at copy[1] and second at copy[2], leaving copy[0] null.
        member.BodyModifiers.CopyTo(copy, 1);
        Assert.Equal(first.UnmanagedObject, copy[1].UnmanagedObject);

        member.BodyModifiers.RemoveAt(0);
        Assert.False(Host.Alive(first.UnmanagedObject));
        Assert.Equal(1, member.BodyModifiers.Count);
        member.BodyModifiers.Clear();
        Assert.Equal(0, member.BodyModifierCount);
    }

    [Fact]
    public void BodyModifierKeepsACopyOfTheBodyAndItsSettings()
    {
        MemberBodyModifier modifier = Make.Wrapped<MemberBodyModifier>("AecsMemberBodyModifier");
        // The Body is disposed right after assignment, yet the native object still reports 7.5, so
        // the setter stored a copy.
        Body body = new Body(7.5);
        modifier.Body = body;
        body.Dispose();
        // A negative component id is accepted and read back unchanged.
        modifier.ComponentId = -2;
        modifier.OperationType = MemberBodyModifierOperationType.Replace;

        Assert.Equal(7.5, Host.Get(modifier.UnmanagedObject, "body"));
        Assert.Equal(-2, modifier.ComponentId);
        Assert.Equal(MemberBodyModifierOperationType.Replace, modifier.OperationType);
    }

    [Fact]
    public void BodyModifierErrorPaths()
    {
        Member member = Make.Member();
        MemberBodyModifier modifier = Make.Wrapped<MemberBodyModifier>("AecsMemberBodyModifier");

        // Removing from an empty list throws ExternalException.
        Assert.Throws<ExternalException>(() => member.BodyModifiers.RemoveAt(0));
        Assert.Throws<ExternalException>(() => modifier.Body = null);
        Assert.Throws<ExternalException>(() => modifier.OperationType = (MemberBodyModifierOperationType)3);
    }

    [Fact]
    public void InterferencesAreAddedReadAndRemoved()
    {
        Member member = Make.Member();
        MemberInterference first = Make.Wrapped<MemberInterference>("AecsMemberInterference");
        MemberInterference second = Make.Wrapped<MemberInterference>("AecsMemberInterference");

        Assert.Equal(0, member.Interferences.Add(first));
        // Adding through the non-generic IList also returns the index (1) and transfers ownership.
        Assert.Equal(1, ((System.Collections.IList)member.Interferences).Add(second));
        Assert.False(second.AutoDelete);
        Assert.Equal(2, member.InterferencesCount);
        Assert.Equal(second.UnmanagedObject, member.Interferences[1].UnmanagedObject);
        MemberInterference[] copy = new MemberInterference[2];
        member.Interferences.CopyTo(copy, 0);
        Assert.Equal(first.UnmanagedObject, copy[0].UnmanagedObject);
        Assert.Equal(copy.Select(i => i.UnmanagedObject), member.Interferences.Cast<MemberInterference>().Select(i => i.UnmanagedObject));

        member.Interferences.RemoveAt(0);
        Assert.False(Host.Alive(first.UnmanagedObject));
        Assert.Equal(1, member.Interferences.Count);
        member.Interferences.Clear();
        Assert.Equal(0, member.InterferencesCount);
    }

    [Fact]
    public void InterferenceKeepsItsSettingsAndBlockReferencePath()
    {
        MemberInterference interference = Make.Wrapped<MemberInterference>("AecsMemberInterference");
        // Seeds three raw ids on the native interference. GetEntityBlockRefPath must return them
        // in order, read back through OldId.
        Host.SetPath(interference.UnmanagedObject, new long[] { 11, 22, 33 }, 3);
        interference.ShrinkWrapEffect = MemberInterferenceShrinkWrapEffect.Subtractive;
        interference.FromBlockReference = true;

        ObjectIdCollection path = interference.GetEntityBlockRefPath();
        Assert.Equal(new long[] { 11, 22, 33 }, Enumerable.Range(0, path.Count).Select(i => path[i].OldId));
        Assert.Equal(MemberInterferenceShrinkWrapEffect.Subtractive, interference.ShrinkWrapEffect);
        Assert.True(interference.FromBlockReference);
        // The block reference is not marked broken here, so UpdateBody succeeds. The error test
        // shows it throws once BlockReferenceBroken is true.
        Assert.False(interference.BlockReferenceBroken);
        interference.UpdateBody();
    }

    [Fact]
    public void InterferenceErrorPaths()
    {
        Member member = Make.Member();
        MemberInterference interference = Make.Wrapped<MemberInterference>("AecsMemberInterference");
        interference.BlockReferenceBroken = true;

        Assert.True(interference.BlockReferenceBroken);
        Assert.Throws<ExternalException>(() => interference.UpdateBody());
        // ShrinkWrapEffect value 3 is rejected.
        Assert.Throws<ExternalException>(() => interference.ShrinkWrapEffect = (MemberInterferenceShrinkWrapEffect)3);
        Assert.Throws<ExternalException>(() => member.Interferences.RemoveAt(0));
    }
}
