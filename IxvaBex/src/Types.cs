namespace IxvaBex
{
    /// <summary>
    /// Modbus function codes used by the serial master; *_DELTA is the exception reply (code + 0x80).
    /// </summary>
    public static class Types
    {
        public enum FunctionCodes : byte
        {
            READ_HOLDING_REGISTERS = 0x03,
            READ_INPUT_REGISTERS = 0x04,
            WRITE_SINGLE_REGISTER = 0x06,
            WRITE_MULTIPLE_REGISTERS = 0x10,
            READ_FILE_RECORD = 0x14,
            READ_HOLDING_REGISTERS_DELTA = 0x83,
            READ_INPUT_REGISTERS_DELTA = 0x84,
            WRITE_SINGLE_REGISTER_DELTA = 0x86,
            WRITE_MULTIPLE_REGISTERS_DELTA = 0x90
        }
    }

    /// <summary>
    /// Modbus function codes of the TCP client's message frames.
    /// </summary>
    public static class IxvaBexMsgFrm
    {
        public const byte READ_HOLDING_REGS = 0x03;
        public const byte READ_INPUT_REGS = 0x04;
        public const byte WRITE_SINGLE_COIL = 0x05;
        public const byte WRITE_SINGLE_REG = 0x06;
        public const byte WRITE_MULTIPLE_REGS = 0x10;
        public const byte READ_FILE_RECORDS = 0x14;
    }
}
