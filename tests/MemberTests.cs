using System.Runtime.InteropServices;
using Autodesk.Aec.Structural.DatabaseServices;
using StandIn;
using Xunit;

public class MemberTests
{
    [Fact]
    public void JustificationIsStoredAndReadBack()
    {
        Member member = Make.Member();
        member.Justification = Justification.TopRight;
        Assert.Equal(Justification.TopRight, member.Justification);
    }

    [Fact]
    public void JustificationOutsideTheNativeEnumThrows()
    {
        Member member = Make.Member();
        Assert.Throws<ExternalException>(() => member.Justification = (Justification)10);
        Assert.Equal(Justification.Baseline, member.Justification);
    }
}
