using System;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.Points
{
    /// <summary>
    /// B01 is fixed at 32 and B02 to B32 follow on, so B32 is 63; the basic types stay at 0 to 8,
    /// and NONE is 9.
    /// </summary>
    public enum PointDataTypeId { BOOL, U16, S16, U32, S32, U64, S64, F32, F64, NONE, B01 = 32, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, B16, B17, B18, B19, B20, B21, B22, B23, B24, B25, B26, B27, B28, B29, B30, B31, B32 }

    /// <summary>
    /// UNDEF is last, so a default value reads as Time, not UNDEF.
    /// </summary>
    public enum PointLogTypeId { Time, Sample, Average, Maximum, Minimum, Summa, Delta, UNDEF }


    public enum PointValueTypeId { Boolean, Bitfield, Enumeration, Scalar, Counter, Integral, Cumulative, Timestamp, Hours, Minutes, Seconds }

    /// <summary>
    /// Zero is Unsigned, the default for an unset numeric type.
    /// </summary>
    public enum PointNumericTypeId { Unsigned, Signed, Floating }
    public delegate void PointVariableUpdateEventHandler(object sender, System.EventArgs e);
}
