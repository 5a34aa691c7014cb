/*
 * Checks that an item added through the shared LogHelper.Message reaches a subscribed handler with
 * its message-box flag and level, that a LogItem built from it joins source and text, and that
 * saved facility and level names parse only on an exact match.
 */
using System.Collections.Generic;
using Seal.Logger;
using Seal.Logger.Publisher;
using Xunit;

namespace Embedded.Tests
{
    public class SealLoggerTests
    {
        [Fact]
        public void ItemAddedReachesSubscriberAndBecomesALogItem()
        {
            var got = new List<LogEventArgs>();
            // The facility filter keeps Assert.Single from counting items of other facilities that
            // reach the same handler.
            LogEventHandler h = (s, e) => { if (e.Facility == LogFacility.ModbusProtocol) got.Add(e); };
            LogHelper.Message.Subscribe += h;
            try
            {
                LogHelper.Message.AddItem(true, LogLevel.Warning, LogFacility.ModbusProtocol, "Init", "done");
            }
            finally
            {
                // Unsubscribing in finally takes the handler off the static LogHelper.Message even
                // if AddItem throws.
                LogHelper.Message.Subscribe -= h;
            }

            Assert.Single(got);
            Assert.True(got[0].ShowMessageBox);
            Assert.Equal(LogLevel.Warning, got[0].Level);
            var item = new LogItem(got[0]);
            Assert.Equal("Init:done", item.Message);
            // A null text gives NULL_ITEM as the message instead of a joined "source:text".
            Assert.Equal(LogItem.NULL_ITEM, new LogItem(new LogEventArgs(false, LogLevel.Info, LogFacility.System, "Init", null, null)).Message);
        }

        [Fact]
        public void SavedNamesParseExactlyElseFallBack()
        {
            Assert.Equal(LogFacility.ModbusProtocol, LogHelper.ParseSealLogSource("ModbusProtocol"));
            // "modbus" is not an exact facility name, so it falls back to System, as null does.
            Assert.Equal(LogFacility.System, LogHelper.ParseSealLogSource("modbus"));
            Assert.Equal(LogFacility.System, LogHelper.ParseSealLogSource(null));
            Assert.Equal(LogLevel.Alert, LogHelper.ParseSealLogLevel("Alert"));
            Assert.Equal(LogLevel.Debug, LogHelper.ParseSealLogLevel("Fatal"));
        }
    }
}
