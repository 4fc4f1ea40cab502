using System;

namespace Autodesk.Aec.Structural
{
/// <summary>
/// Connection at which to generate grasps
/// </summary>
[Flags]
public enum Connections
{
    /// <summary>
    /// Both is a bit of its own, not Start | End (which gives 3), so check it separately;
    /// default(Connections) is 0 and matches no named value.
    /// </summary>
    Start = 1,
    End = 2,
    Both = 4,
    Middle = 8,
    None = 16,
}

/// <summary>
/// A member's display representation to engage.  Display representations are engaged
/// in one of a three levels: low, medium, and high.  An display representation engaged
/// in one view level will remain engage in all other view levels equal to or numerically
/// higher in their level value.
/// </summary>
public enum DetailLevel
{
    /// <summary>
    /// Levels are compared by number, so keep them in ascending order of detail.
    /// </summary>
    Low = 0,
    Medium = 1,
    High = 2,
}

namespace DatabaseServices {
/// <summary>
/// Controls justification for set of components relative to the baseline
/// </summary>
public enum ComponentsJustification
{
    /// <summary>
    /// The zero member is the default for an unset field.
    /// </summary>
    HighestPriority = 0,
    JustifyAll = 1,
}

/// <summary>
/// Describes symbol or geometry type
/// </summary>
public enum GeometryType
{
    Line = 0,
    Arc = 1,
    Polyline = 2,
}

/// <summary>
/// Grid Control Options to Specify Grid Behaviour
/// </summary>
public enum GridFlags
{
    /// <summary>
    /// The values are single bits, so they can be ORed together even though the enum has no [Flags]
    /// attribute.
    /// </summary>
    GenerateBubbleOnTop = 1,
    GenerateBubbleOnBottom = 2,
    GenerateBubbleOnLeft = 4,
    GenerateBubbleOnRight = 8,
    IsXDirectionAscending = 16,
    IsYDirectionAscending = 32,
    IsMainBeforeSub = 64,
    IsEnhancedCustomGrid = 128,
    IsArcClockwise = 256,
}

/// <summary>
/// Grid type in EXTENDED includes HYBRID grid.
/// </summary>
public enum GridTypeEx
{
    Rectangular = 0,
    Radial = 1,
    Hybrid = 2,
}

/// <summary>
/// Component justification point.
/// </summary>
public enum Justification
{
    Baseline = 0,
    /// <summary>
    /// The nine points run row by row, top to bottom and left to right, numbered 1 to 9.
    /// </summary>
    TopLeft = 1,
    TopCenter = 2,
    TopRight = 3,
    MiddleLeft = 4,
    MiddleCenter = 5,
    MiddleRight = 6,
    BottomLeft = 7,
    BottomCenter = 8,
    BottomRight = 9,
}

/// <summary>
/// Label sorting style
/// </summary>
public enum LabelSortingStyle
{
    A1B1 = 0,
    AAAB = 1,
}

/// <summary>
/// How a body wiil modify another based on overlap
/// </summary>
public enum MemberBodyModifierOperationType
{
    Additive = 0,
    Subtractive = 1,
    Replace = 2,
}

/// <summary>
/// How interference bodies interact with a shrink wrap
/// </summary>
public enum MemberInterferenceShrinkWrapEffect
{
    Ignore = 0,
    Additive = 1,
    Subtractive = 2,
}

/// <summary>
/// Structural member type
/// </summary>
public enum MemberType
{
    Beam = 0,
    Column = 1,
    Brace = 2,
}

/// <summary>
/// Overall member justification.
/// </summary>
public enum OverallJustification
{
    Maximum = 0,
    EachNode = 1,
}

/// <summary>
/// Relative tagetted member end
/// </summary>
public enum RelativeEnd
{
    Start = 0,
    End = 1,
}

/// <summary>
/// Trim plane from start and/or end
/// </summary>
public enum TrimPlaneFrom
{
    /// <summary>
    /// Both (3) equals Start | End, so a bitwise test for Start or for End also matches Both.
    /// </summary>
    Start = 1,
    End = 2,
    Both = 3,
}

/// <summary>
/// Trim type for taggeted member
/// </summary>
public enum TrimType
{
    /// <summary>
    /// The default value 0 is No, not ByStyle.
    /// </summary>
    MemberAutoTrimYes = -1,
    MemberAutoTrimNo = 0,
    MemberAutoTrimByStyle = 1,
}

}
}
