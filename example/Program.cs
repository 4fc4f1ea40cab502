// Does the host's part through the stand-in (creates a member style and a member of it and wraps
// them), then uses the library to set and read a few of the member's properties.
using System;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using StandIn;

MemberStyle style = (MemberStyle)RXObject.Create(Host.Create("AecsDbMemberStyle"), true);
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
