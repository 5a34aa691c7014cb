/*
 * Tag type identifiers backed by int, numbered from RegHex at 0 up to ERROR at 22.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    public enum RtuTagTypeId : int { RegHex, DRegHex, Bit, U8, U8LSB, U8MSB, U16, S16, U32, S32, F32, U64, S64, F64, IpAddress, Timestamp, Lstring, String, RTC, EXEC, GROUP, UNDEF, ERROR };
}
