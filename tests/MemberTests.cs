using System.Runtime.InteropServices;
using Autodesk.Aec.Structural.DatabaseServices;
using StandIn;
using Xunit;

public class MemberTests
{
    static Member NewMember(MemberStyle style = null, double length = 10, int geometryType = 0)
    {
        Member member = Make.Wrapped<Member>("AecsDbMember");
        Host.SetMember(member.UnmanagedObject, style?.UnmanagedObject ?? System.IntPtr.Zero, new double[] { 0, 0, 0 }, new double[] { length, 0, 0 }, geometryType);
        return member;
    }

    [Fact]
    public void JustificationIsStoredAndReadBack()
    {
        Member member = NewMember();
        member.Justification = Justification.TopRight;
        Assert.Equal(Justification.TopRight, member.Justification);
    }

    [Fact]
    public void JustificationOutsideTheNativeEnumThrows()
    {
        Member member = NewMember();
        Assert.Throws<ExternalException>(() => member.Justification = (Justification)10);
        Assert.Equal(Justification.Baseline, member.Justification);
    }
}
