using System;
using System.Drawing;

namespace Seal
{
    #region Point

    /// <summary>
    /// Point Aggregation Type
    /// </summary>
    public enum PointAggregateType
    {
        /// <summary>
        /// Sample value
        /// </summary>
        Sample,
        /// <summary>
        /// Arithmetic mean
        /// </summary>
        Average,
        /// <summary>
        /// Maximum value
        /// </summary>
        Maximum,
        /// <summary>
        /// Minimum value
        /// </summary>
        Minimum,
        /// <summary>
        /// Sum value
        /// </summary>
        Total,
        /// <summary>
        /// Delay integration
        /// </summary>
        Partial,
        /// <summary>
        /// Variation
        /// </summary>
        Delta,
        /// <summary>
        /// Temporal derivative
        /// </summary>
        Rate,
        /// <summary>
        /// Temporal integral
        /// </summary>
        Integrate,
        /// <summary>
        /// Temporal derivative
        /// </summary>
        Derivate,
        /// <summary>
        /// Energy = Integrate(Power)
        /// </summary>
        Energy,
        /// <summary>
        /// Power = Derivate(Power)
        /// </summary>
        Power,
        /// <summary>
        /// Volume = Integrate(Flow)
        /// </summary>
        Flow,
        /// <summary>
        /// Range = Max(Value) - Min(Value)
        /// </summary>
        Span,
        /// <summary>
        /// Other then sample
        /// </summary>
        UNDEF
    }

    /// <summary>
    /// Point type, depend on ValueClass
    /// </summary>
    public enum PointValueType
    {
        /// <summary>
        /// Binary flag f(n)={0|1}
        /// </summary>
        Flag,
        /// <summary>
        /// Binary multi-flags {0b00000000-0b11111111}
        /// </summary>
        Flags,
        /// <summary>
        /// State value, example low/medium/high coded {0|1|2}
        /// </summary>
        Enum,
        /// <summary>
        /// State values, example drive run,stop,reverse coded {0|1|2}
        /// </summary>
        State,
        /// <summary>
        /// Variant value {017|YY:MM:DD}
        /// </summary>
        Variant,
        /// <summary>
        /// Temerature degrees Celsius
        /// </summary>
        Temperature,
        /// <summary>
        /// x10 value
        /// </summary>
        Value,
        /// <summary>
        /// Meter counter
        /// </summary>
        Counter,
        /// <summary>
        /// UTC epoch timestamp
        /// </summary>
        Epoch,
        /// <summary>
        /// Total hours counter
        /// </summary>
        Hours,
        /// <summary>
        /// Relative time duration in minutes
        /// </summary>
        Minutes,
        /// <summary>
        /// Relative time duration in seconds
        /// </summary>
        Seconds,
        /// <summary>
        /// Global positioning system 
        /// </summary>
        Latitude,
        /// <summary>
        /// Global positioning system 
        /// </summary>
        Longitude,
        /// <summary>
        /// Global positioning system 
        /// </summary>
        Speed,
        /// <summary>
        /// Global positioning system 
        /// </summary>
        Altitude,
        /// <summary>
        /// Global positioning system 
        /// </summary>
        Distance,
        /// <summary>
        /// Modem Power
        /// </summary>
        dBm,

        /// <summary>
        /// Undefined
        /// </summary>
        UNDEF
    }

    /// <summary>
    /// Storage class of a point's raw value.
    /// </summary>
    public enum PointDataClass
    {
        Boolean,
        Bitfield,
        Unsigned,
        Signed,
        Floating,
        UNDEF,
    }

    /// <summary>
    /// Point data type
    /// </summary>
    public enum PointDataTypeKey
    {
        /// <summary>
        /// Members take their default values starting at 0 in this order, so inserting an entry
        /// shifts every later code; NONE is pinned at 0xFF.
        /// </summary>
        BOOL,
        U16,
        S16,
        U32,
        S32,
        U64,
        S64,
        F32,
        F64,
        /// <summary>
        /// B01 to B32 follow the fixed-width types, so B01 has value 9 and B32 has value 40.
        /// </summary>
        B01,
        B02,
        B03,
        B04,
        B05,
        B06,
        B07,
        B08,
        B09,
        B10,
        B11,
        B12,
        B13,
        B14,
        B15,
        B16,
        B17,
        B18,
        B19,
        B20,
        B21,
        B22,
        B23,
        B24,
        B25,
        B26,
        B27,
        B28,
        B29,
        B30,
        B31,
        B32,
        /// <summary>
        /// Invalid
        /// </summary>
        NONE = 0xFF
    }
    #endregion

    /// <summary>
    /// Available Seal application languages
    /// </summary>
    public enum ApplicationLanguage
    {
        /// <summary>
        /// DEFAULT is 0, so an unset field of this type reads as DEFAULT.
        /// </summary>
        DEFAULT,
        DE,
        EN,
        ES,
        FR,
        IT
    }

    /// <summary>
    /// CUSTOM is 0 and is the value an unset field takes.
    /// </summary>
    public enum CloudPlatform
    {
        CUSTOM,
        CLOUDBOX
    }

    #region Filters

    /// <summary>
    /// ModbusSource filter id
    /// </summary>
    public enum ModbusFilterKey
    {
        /// <summary>
        /// Scale filter (value)
        /// </summary>
        SCL,
        /// <summary>
        /// Averate filter (value, size)
        /// </summary>
        AVG,
        /// <summary>
        /// Smooth filter (value, size)
        /// </summary>
        DLT,
        /// <summary>
        /// Invalid
        /// </summary>
        NONE = 0xFF
    }

    #endregion

    #region Actions

    /// <summary>
    /// Modbus Source value actions
    /// index = ActionCode.SourceType
    /// </summary>
    public enum ModbusActionKey
    {
        /// <summary>
        /// value ^= parameter
        /// </summary>
        BIT_CLR,
        /// <summary>
        /// value |= parameter
        /// </summary>
        BIT_SET,
        /// <summary>
        /// value--
        /// </summary>
        DEC,
        /// <summary>
        /// value++
        /// </summary>
        INC,
        /// <summary>
        /// value = 0
        /// </summary>
        CLR,
        /// <summary>
        /// value = *value
        /// </summary>
        CPY,
        /// <summary>
        /// Invalid
        /// </summary>
        NONE = 0xFF
    }

    /// <summary>
    /// Output format of an action code; CODE is 0 and the default.
    /// </summary>
    public enum ActionCodeFormat
    {
        /// <summary>
        /// #1,[1234]
        /// </summary>
        CODE,
        /// <summary>
        /// *1,[FFFF]
        /// </summary>
        FLG,
        /// <summary>
        /// ^1,[1234]
        /// </summary>
        U16,
        /// <summary>
        /// Â°1,[12]
        /// </summary>
        U8,
        /// <summary>
        /// Â°1,2,[12,34]
        /// </summary>
        U8U8,
    }

    #endregion

    #region Processes

    /// <summary>
    /// Modbus Source process operation type
    /// Operations names can be written inn XML report Ex: BIT, CPY, TST_AVG...
    /// </summary>
    public enum ProcessFunctionKey
    {
        /// <summary>
        /// value = IsBitSet(value, arg1)
        /// </summary>
        BIT,
        /// <summary>
        /// value = IsBitSet(arg0, arg1) AND IsBitSet(arg0, arg2)
        /// </summary>
        BIT_AND,
        /// <summary>
        /// value = IsBitSet(arg0, arg1) OR IsBitSet(arg0, arg2)
        /// </summary>
        BIT_OR,
        /// <summary>
        /// value = ABS(arg0 - arg1)
        /// </summary>
        ABS,
        /// <summary>
        /// value = IsEqual(arg0, arg1)
        /// </summary>
        EQU,
        /// <summary>
        /// value = IsUpperthan(arg0, arg1)
        /// </summary>
        THR,
        /// <summary>
        /// value = arg0
        /// </summary>
        CPY_VAL,
        /// <summary>
        /// value = IsLastThan(arg0, arg1)
        /// </summary>
        CMP_LST,
        /// <summary>
        /// value = IsGreaterThan(arg0, arg1)
        /// </summary>
        CMP_GRT,
        /// <summary>
        /// value = IsPowerThan(arg0, arg1)
        /// </summary>
        CMP_POW,
        /// <summary>
        /// StatisticHelper.IsAverageOfEach(arg0) == arg1
        /// </summary>
        TST_AVG,
        /// <summary>
        /// StatisticHelper.IsDevOfEach(arg0) == arg1
        /// </summary>
        TST_DEV,
        /// <summary>
        /// StatisticHelper.IsMedianAbsDevOfEach(arg0) == arg1
        /// </summary>
        TST_MAD,
        /// <summary>
        /// value = (value,time) of Output 'arg0' under change by Å“arg1
        /// </summary>
        FLT_THR,
        /// <summary>
        /// value = max(min(arg0,arg1),arg2)
        /// </summary>
        FLT_LIM,
        /// <summary>
        /// value = arg0 >= arg1 ? 1 : 0
        /// </summary>
        FLT_ABS,
        /// <summary>
        /// value = ((F==-) & arg0>=arg1) | ((F==|) & arg0<=arg1) | ((F==Â°) & argo==arg1)
        /// </summary>
        FLT_CMP,
        /// <summary>
        /// value = arg0 == arg1
        /// </summary>
        FLT_EQU,
        /// <summary>
        /// Substract
        /// </summary>
        SUB,
        /// <summary>
        /// Add
        /// </summary>
        ADD,
        /// <summary>
        /// Multiply
        /// </summary>
        MUL,
        /// <summary>
        /// Divide
        /// </summary>
        DIV,
        /// <summary>
        /// Filter digital input
        /// </summary>
        FLT_DIN,
        /// <summary>
        /// Filter analog input
        /// </summary>
        FLT_AIN,
        /// <summary>
        /// Copy source value to target value if changed
        /// </summary>
        CPY_TRX,
        /// <summary>
        /// Copy speed delta of source values to target value
        /// </summary>
        LOG_DELTA,
        /// <summary>
        /// Copy average of source values to target value
        /// </summary>
        LOG_AVG,
        /// <summary>
        /// Copy sum of source values to target value
        /// </summary>
        LOG_SUM,
        /// <summary>
        /// Copy average of multiple source values of a logger to target value
        /// </summary>
        CPY_AMPX,
        /// <summary>
        /// Copy max of source values to target value
        /// </summary>
        CPY_MAX,
        /// <summary>
        /// Copy min of source values to target value
        /// </summary>
        CPY_MIN,
        /// <summary>
        /// Copy avg of source values to target value
        /// </summary>
        CPY_AVG,
        /// <summary>
        /// Check average of source values with and against target value
        /// </summary>
        CHK_AVG,
        /// <summary>
        /// Math Acos
        /// </summary>
        MATH_ACOS,
        /// <summary>
        /// Math Asin
        /// </summary>
        MATH_ASIN,
        /// <summary>
        /// Math Atan
        /// </summary>
        MATH_ATAN,
        /// <summary>
        /// Math Cos
        /// </summary>
        MATH_COS,
        /// <summary>
        /// Math Cosh
        /// </summary>
        MATH_COSH,
        /// <summary>
        /// Math Sin
        /// </summary>
        MATH_SIN,
        /// <summary>
        /// Math Sinh
        /// </summary>
        MATH_SINH,
        /// <summary>
        /// Math Tan
        /// </summary>
        MATH_TAN,
        /// <summary>
        /// Math Tanh
        /// </summary>
        MATH_TANH,
        /// <summary>
        /// Math Exp
        /// </summary>
        MATH_EXP,
        /// <summary>
        /// Math Ln
        /// </summary>
        MATH_LN,
        /// <summary>
        /// Math Lg10
        /// </summary>
        MATH_LG10,
        /// <summary>
        /// Math Pow
        /// </summary>
        MATH_POW,
        /// <summary>
        /// Math Sqrt
        /// </summary>
        MATH_SQRT,
        /// <summary>
        /// Invalid
        /// </summary>
        NONE = 0xFF
    }

    #endregion
}
