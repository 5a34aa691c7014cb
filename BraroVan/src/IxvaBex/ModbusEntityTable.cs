using System;
using IxvaBex;

namespace IxvaBex
{
    /// <summary>
    /// Undefined is last, so the four real tables keep the values 0 to 3.
    /// </summary>
    public enum ModbusEntityTable
    {
        HoldingRegister,
        InputRegister,
        Coil,
        DiscreteInput,
        Undefined
    };

    /// <summary>
    /// Base numbering convention for entity table
    /// </summary>
    [Flags]
    public enum ModbusNumberConvention : uint
    {
        /// <summary>
        /// Flags combine, for example ZeroBased | Hex is 0x03.
        /// </summary>
        None = 0,
        /// <summary>
        /// Reference number is 0 based
        /// </summary>
        ZeroBased = 0x01,
        /// <summary>
        /// Register numbers are hexadecimal
        /// </summary>
        Hex = 0x02,
        /// <summary>
        /// Reference number is prefix by a digit refering to the entity type (4 or 3 for reg 0 or 1, 0 or 1 for coil / input)
        /// </summary>
        Prefix = 0x04, //$PX

        Modicon = 0x10, //$%M / M% / $M / M
        Extended = 0x20, //$1 / 1
        /// <summary>
        /// Error is the high bit, outside TestMask, so it never mixes with the convention bits.
        /// </summary>
        Error = 0x80000000,
        /// <summary>
        /// 0x3F covers bits 0x01 to 0x20, which includes all the conventions listed above.
        /// </summary>
        TestMask = 0x3F
    };

    /// <summary>
    /// Value used when a device does not answer.
    /// </summary>
    public enum ModbusNoAnswerFunction
    {
        Zero, Max, Min, Hold
    }
}
