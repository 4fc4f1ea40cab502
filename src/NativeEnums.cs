// The native enums that the binding's signatures name. Each has the values of its managed twin in
// Enums.cs, since the code casts between them by value.
namespace AecStructural
{
    internal enum Justification { Baseline = 0, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    internal enum MemberType { Beam = 0, Column = 1, Brace = 2 }

    internal enum GeomType { Line = 0, Arc = 1, Polyline = 2 }

    internal enum OverallJustification { Maximum = 0, EachNode = 1 }

    internal enum ComponentsJustification { HighestPriority = 0, JustifyAll = 1 }

    internal enum TrimType { MemberAutoTrimYes = -1, MemberAutoTrimNo = 0, MemberAutoTrimByStyle = 1 }

    internal enum DetailLevel { Low = 0, Medium = 1, High = 2 }

    internal enum End { Start = 1, End = 2, Both = 3 }
}

namespace Acad
{
    internal enum ErrorStatus { Ok = 0, InvalidInput = 3 }
}
