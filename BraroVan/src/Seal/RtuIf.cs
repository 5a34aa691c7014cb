/*
 * Modbus register table kinds, plus battery states and a delegate mapping an integer to one.
 */
namespace Seal
{
    public enum ModbusRegisterTable { HoldingRegister, InputRegister, Coil, DiscreteInput }
}

namespace Seal.Workspace
{
    public delegate TargetBatteryState RtuModbusBatteryStateHandler(int value);

    public enum TargetBatteryState { LowBat, Ok, Fail, NoBat }
}
