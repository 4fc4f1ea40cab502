// Does the host's part through the stand-in (creates a member style and a member of it and wraps
// them), then uses the library to set and read a few of the member's properties.
using System;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.Structural;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using StandIn;

MemberStyle style = (MemberStyle)RXObject.Create(Host.Create("AecsDbMemberStyle"), true);
MemberComponent component = (MemberComponent)RXObject.Create(Host.Create("AecsMemberComponent"), true);
Host.SetName(component.UnmanagedObject, "web");
MemberNodeComponent start = (MemberNodeComponent)RXObject.Create(Host.Create("AecsMemberNodeComponent"), true);
start.Scale = 0.3;
component.StartNode = start;
style.Components.Add(component);

Member member = (Member)RXObject.Create(Host.Create("AecsDbMember"), true);
Host.SetMember(member.UnmanagedObject, style.UnmanagedObject, new double[] { 0, 0, 0 }, new double[] { 4, 3, 0 }, 0);

member.Justification = Justification.MiddleCenter;
member.MemberType = MemberType.Column;
member.Roll = 0.5;
member.SetStartEndOffset(1, 2);

Console.WriteLine($"Justification: {member.Justification}");
Console.WriteLine($"MemberType: {member.MemberType}");
Console.WriteLine($"Roll: {member.Roll}");
Console.WriteLine($"StartOffset: {member.StartOffset}, EndOffset: {member.EndOffset}");
Console.WriteLine($"Length: {member.Length}");
BoundBox2d extents = member.FindExtentsAtNode(DetailLevel.Low, 0, 0);
Console.WriteLine($"Extents at the start node: ({extents.MinPoint.X}, {extents.MinPoint.Y}) to ({extents.MaxPoint.X}, {extents.MaxPoint.Y})");
