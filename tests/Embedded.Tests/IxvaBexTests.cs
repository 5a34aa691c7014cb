/*
 * Tests the IxvaBex Modbus library: parsing and writing entity numbers under different numbering
 * conventions, address ownership of tag requests, reading a 64-bit value from a register buffer,
 * and the TCP client. The client tests run against a small in-process server on a loopback
 * listener. Port 0 gives the listener a free port, which the client reads back from LocalEndpoint.
 * Serve answers a single connection, framing each request by the length in its MBAP header.
 * ReadFull loops because Receive may return fewer bytes than asked.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IxvaBex;
using Xunit;

namespace Embedded.Tests
{
    public class IxvaBexTests
    {
        /// <summary>
        /// Each row gives the convention passed in, the text, the convention flags expected back,
        /// the table, and the zero-based address. "40010" under Modicon is holding register address
        /// 9; the unparsable "4x12a" returns Error with address 0.
        /// </summary>
        [Theory]
        [InlineData(ModbusNumberConvention.Modicon, "40010", ModbusNumberConvention.Modicon, ModbusEntityTable.HoldingRegister, 9)]
        [InlineData(ModbusNumberConvention.None, "300005", ModbusNumberConvention.Extended, ModbusEntityTable.InputRegister, 4)]
        [InlineData(ModbusNumberConvention.Hex, "0x0021", ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended, ModbusEntityTable.Coil, 0x20)]
        [InlineData(ModbusNumberConvention.Modicon, "4x12a", ModbusNumberConvention.Error, ModbusEntityTable.HoldingRegister, 0)]
        public void EntityNumberParses(ModbusNumberConvention cnv, string text, ModbusNumberConvention expCnv, ModbusEntityTable expTable, int expAddr)
        {
            int addr;
            ModbusEntityTable table;
            Assert.Equal(expCnv, ModbusHelper.ParseModbusEntityNumber(cnv, text, out addr, out table));
            Assert.Equal(expTable, table);
            Assert.Equal(expAddr, addr);
        }

        [Fact]
        public void EntityNumberWrittenIsReadBack()
        {
            int addr;
            ModbusEntityTable table;
            string text = ModbusHelper.StringModbusEntityNumber(ModbusNumberConvention.Modicon, ModbusEntityTable.DiscreteInput, 9999);
            Assert.Equal("20000", text);
            // The written text is parsed again and must give back the same table and address.
            ModbusHelper.ParseModbusEntityNumber(ModbusNumberConvention.Modicon, text, out addr, out table);
            Assert.Equal(ModbusEntityTable.DiscreteInput, table);
            Assert.Equal(9999, addr);
        }

        [Fact]
        public void CombinedRequestDoesNotOwnTheTagJustBeforeIt()
        {
            var block = new ModbusTagCombineRequest(new ModbusTagRequest(false, "B", ModbusEntityTable.HoldingRegister, 100, 4));
            var before = new ModbusTagRequest(false, "A", ModbusEntityTable.HoldingRegister, 98, 2);
            // The block covers registers 100 to 103 and "before" covers 98 to 99, so they do not
            // overlap; the range 98 to 100 with quantity 3 does reach 100 and is owned.
            Assert.False(block.OwnAddress(before.RequestEntity, before.RequestAddress, before.RequestQuantity));
            Assert.False(block.OwnModiconEntityNumber(before.ModiconEntityNumber, before.RequestQuantity));
            Assert.True(block.OwnAddress(ModbusEntityTable.HoldingRegister, 98, 3));
            var tag = new ModbusTagRequest(false, "B", ModbusEntityTable.HoldingRegister, 100, 4);
            Assert.False(tag.OwnAddress(before.RequestEntity, before.RequestAddress, before.RequestQuantity));
            Assert.False(tag.OwnModiconEntityNumber(before.ModiconEntityNumber, before.RequestQuantity));
        }

        [Fact]
        public void TagReadsTheSecond64BitValueFromRegistersFourToSeven()
        {
            var tag = new ModbusTagRequest(false, "Q", ModbusEntityTable.HoldingRegister, 100, 8);
            int[] regs = { 0, 0, 0, 0, 4, 0, 0, 0 };
            // Eight registers hold two 64-bit values, and index 1 reads registers 4 to 7. Only
            // register 4 holds 4 and the value read is 4, so the first register of the group is
            // the lowest 16 bits.
            tag.SetReadBuffer(ref regs);
            UInt64 v;
            Assert.True(tag.TryGetRegU64(1, out v));
            Assert.Equal(4UL, v);
        }

        [Fact]
        public void TcpClientWritesAndReadsHoldingRegisters()
        {
            // The server thread writes into this array directly, so the asserts can read the
            // server's register table.
            var regs = new ushort[100];
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A background thread does not keep the process alive if accept never returns.
            var server = new Thread(() => Serve(listener, regs)) { IsBackground = true };
            server.Start();
            var client = new IxvaBexTcpIpClient();
            try
            {
                Assert.True(client.Open("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                int[] vals = { 0x1234, 1, 0xFFFF };
                Assert.True(client.RequestWriteMultipleRegisters(1, 10, 3, ref vals));
                Assert.True(client.RequestWriteSingleRegister(1, 20, 0x0102));
                // Each write call returns only after the server's reply, and the server updates
                // the array before it replies.
                Assert.Equal(new ushort[] { 0x1234, 1, 0xFFFF }, new[] { regs[10], regs[11], regs[12] });

                Assert.True(client.RequestReadHoldingRegisters(1, 10, 3));
                Assert.Equal(vals, client.ResponseGetData());
                Assert.True(client.RequestReadHoldingRegisters(1, 20, 1));
                ushort reg = 0;
                client.ResponseGetRegister(ref reg);
                // 0x0102 written at register 20 reads back as 258.
                Assert.Equal(258, reg);
                Assert.False(client.IsBusy());                      // the reply ends the request
            }
            finally
            {
                client.Close();
                listener.Stop();
            }
        }

        [Theory]
        [InlineData(true)]      // the server closes the connection
        [InlineData(false)]     // the server keeps it open and stays silent
        public void TcpClientRequestFailsWhenTheServerGivesNoReply(bool closes)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Socket accepted = null;
            var server = new Thread(() =>
            {
                try
                {
                    accepted = listener.AcceptSocket();
                    // 12 bytes is the 7-byte header plus the 5-byte read request: function,
                    // address and count.
                    ReadFull(accepted, new byte[12], 12);     // takes the request, answers nothing
                    if (closes) accepted.Close();
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true };
            server.Start();
            var client = new IxvaBexTcpIpClient();
            try
            {
                Assert.True(client.Open("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                bool? result = null;
                // The request runs on its own thread so Join can bound the wait at ten seconds;
                // result stays null if the request never returns.
                var request = new Thread(() => result = client.RequestReadHoldingRegisters(1, 10, 3)) { IsBackground = true };
                request.Start();
                Assert.True(request.Join(TimeSpan.FromSeconds(10)), "request still waiting");
                // result must be false, not null, so the request both returned and reported
                // failure.
                Assert.False(result);
            }
            finally
            {
                client.Close();
                if (accepted != null) accepted.Close();
                listener.Stop();
            }
        }

        // Minimal Modbus TCP server: functions 3, 6 and 16 on one register table; echoes the unit id.
        private static void Serve(TcpListener listener, ushort[] regs)
        {
            try
            {
                using (var s = listener.AcceptSocket())
                {
                    var head = new byte[7];
                    while (ReadFull(s, head, 7))
                    {
                        // Header bytes 4 and 5 count the unit id plus the PDU, so the PDU is one
                        // byte shorter; a read request with length 6 gives a 5-byte PDU.
                        var pdu = new byte[((head[4] << 8) | head[5]) - 1];
                        if (!ReadFull(s, pdu, pdu.Length)) return;
                        // For function 6 the second field is the value to write, not a count.
                        int addr = (pdu[1] << 8) | pdu[2], n = (pdu[3] << 8) | pdu[4];
                        byte[] rsp;
                        if (pdu[0] == 3)
                        {
                            // A read reply is the function code, a byte count and the registers
                            // high byte first; three registers give 8 bytes.
                            rsp = new byte[2 + n * 2];
                            rsp[1] = (byte)(n * 2);
                            for (int i = 0; i < n; i++) { rsp[2 + i * 2] = (byte)(regs[addr + i] >> 8); rsp[3 + i * 2] = (byte)regs[addr + i]; }
                        }
                        else if (pdu[0] == 6)
                        {
                            regs[addr] = (ushort)n;
                            rsp = new byte[5];
                            // Write replies echo the first five PDU bytes: function, address, and
                            // quantity or value.
                            Array.Copy(pdu, rsp, 5);
                        }
                        else
                        {
                            // Function 16 data starts at pdu[6], after the byte count in pdu[5].
                            for (int i = 0; i < n; i++) regs[addr + i] = (ushort)((pdu[6 + i * 2] << 8) | pdu[7 + i * 2]);
                            rsp = new byte[5];
                            Array.Copy(pdu, rsp, 5);
                        }
                        rsp[0] = pdu[0];
                        var frame = new byte[7 + rsp.Length];
                        // Transaction and protocol ids are echoed from the request. Byte 4 stays
                        // zero because every reply here is under 256 bytes, and byte 5 counts the
                        // reply plus the unit id.
                        Array.Copy(head, frame, 4);
                        frame[5] = (byte)(rsp.Length + 1);
                        frame[6] = head[6];
                        Array.Copy(rsp, 0, frame, 7, rsp.Length);
                        s.Send(frame);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private static bool ReadFull(Socket s, byte[] buf, int len)
        {
            // Returns false if the peer closes (Receive returns 0) before len bytes have arrived.
            for (int got = 0; got < len; )
            {
                int r = s.Receive(buf, got, len - got, SocketFlags.None);
                if (r == 0) return false;
                got += r;
            }
            return true;
        }
    }
}
