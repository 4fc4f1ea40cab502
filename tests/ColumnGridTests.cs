using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using StandIn;
using Xunit;

public class ColumnGridTests
{
    class HandedOver : EnhancedColumnGridData
    {
        public HandedOver(IntPtr gridData) : base(gridData, true) { }
    }

    [Fact]
    public void ColumnGridTakesALayoutGridsForm()
    {
        ColumnGrid grid = Make.Wrapped<ColumnGrid>("AecDbColumnGrid");
        Host.SetEnhanced(grid.UnmanagedObject, true);
        Assert.True(grid.IsEnhancedCustomColumnGrid);

        // Converting from a layout grid clears the enhanced flag that the host set above.
        grid.ConvertFrom(Make.Wrapped<LayoutGrid2d>("AecDbLayoutGrid2d"));

        Assert.False(grid.IsEnhancedCustomColumnGrid);
        // A null source fails with the native status as an ExternalException, not with an
        // ArgumentNullException.
        Assert.Throws<ExternalException>(() => grid.ConvertFrom(null));
    }

    [Fact]
    public void EnhancedGridDataKeepsItsFlagInTheFirstByteAndIsFreedOnDispose()
    {
        IntPtr block = Host.Create("AecEnhancedColumnGridData");
        EnhancedColumnGridData data = new HandedOver(block);

        data.IsEnhancedCustomGrid = true;
        Assert.True(data.IsEnhancedCustomGrid);
        // The flag is read back straight from the first byte of the native block, so its layout is
        // part of what this test fixes.
        Assert.Equal(1, Marshal.ReadByte(block));

        data.Dispose();
        // The derived class passed autoDelete true, so the wrapper owns the block and Dispose
        // frees it.
        Assert.False(Host.Alive(block));
    }

    [Fact]
    public void MemberDictionariesAreWrappedByTheirNativeClass()
    {
        Assert.IsType<DictionaryMemberStyle>(RXObject.Create(Host.Create("AecsDictMemberStyle"), true));
        Assert.IsType<DictionaryMemberNodeShape>(RXObject.Create(Host.Create("AecsDictMemberNodeShape"), true));
    }
}
