/*
 * Plays the board on the far end of the serial line. The constructor opens the simulator's
 * /dev/ttyUSB0 at 115200 with radioButton2 checked, and Dispose closes both ends and resets the
 * radio buttons and SharedState.Mode. Bytes written to board arrive as MCU input, and
 * ReadFromSimulator collects what the simulator sends back. Answer runs a ModbusMaster call on a
 * task while the test reads the request and writes a reply built by WithCrc, so each framing check
 * can be staged by hand.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>
    /// User MCU Input and the Modbus master over the serial line of stubs/mcu; the test plays the
    /// board on the line's other end.
    /// </summary>
    [Collection("Simulator")]
    public class McuTests : IDisposable
    {
        readonly SimulatorFixture sim;
        /// <summary>
        /// The board end is opened only in the tests that talk through it. With ReadTimeout set, a
        /// byte that never comes fails the read after three seconds with a TimeoutException instead
        /// of hanging.
        /// </summary>
        readonly SerialPort board = new SerialPort(SimulatorFixture.BoardEnd, 115200) { ReadTimeout = 3000 };

        public McuTests(SimulatorFixture sim)
        {
            this.sim = sim;
            // Show waits for Main's OnStart printf, which would go to the board once the port is open.
            sim.Show("Main");
            sim.OnUi(() =>
            {
                sim.Control<RadioButton>("radioButton2").Checked = true;
                sim.Control<ComboBox>("comboBoxComPort").SelectedItem = "/dev/ttyUSB0";
                sim.Control<ComboBox>("comboBoxBaudRate").SelectedItem = "115200";
                sim.Control<Button>("buttonOpenPort").PerformClick();
            });
            Assert.Equal("Stop", sim.OnUi(() => sim.Control<Button>("buttonOpenPort").Text));
        }

        public void Dispose()
        {
            if (board.IsOpen)
                board.Close();
            sim.OnUi(() =>
            {
                sim.Control<Button>("buttonOpenPort").PerformClick();
                Assert.Equal("Start", sim.Control<Button>("buttonOpenPort").Text);
                Assert.True(sim.Control<ComboBox>("comboBoxComPort").Enabled);
                sim.Control<RadioButton>("radioButtonMCUReturnHex").Checked = false;
                sim.Control<RadioButton>("radioButton1").Checked = true;
            });
            // ArduinoReq switches Mode to 1, so it is set back here for the tests that follow.
            SharedState.Mode = 0;
        }

        string McuReturn() => sim.OnUi(() => sim.Control<RichTextBox>("richTextBox3").Text);

        byte[] ReadFromSimulator(int count)
        {
            var bytes = new byte[count];
            // SerialPort.Read may return fewer bytes than asked for, so the loop keeps reading
            // until count bytes have arrived.
            for (int got = 0; got < count;)
                got += board.Read(bytes, got, count - got);
            return bytes;
        }

        [Fact]
        public void BoardTextRunsAsCommandsAndShowsInMcuReturn()
        {
            board.Open();
            board.Write("LabelSets(Label1,Board);");
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Current.Labels[0].obj.Text) == "Board");
            Assert.Contains("LabelSets(Label1,Board);", McuReturn());

            sim.OnUi(() => sim.Control<RadioButton>("radioButtonMCUReturnHex").Checked = true);
            board.Write("AB");
            // In hex mode the received bytes show as hex: A is 0x41 and B is 0x42.
            SimulatorFixture.WaitFor(() => McuReturn().Contains("4142"));
        }

        [Fact]
        public void ArduinoReqIsAnsweredAndThenTouchesAndPrintfGoToTheBoard()
        {
            // In Mode 1 the timer scripts' VarGet answers go to the board too, so the timers
            // are stopped, and their last runs let finish, while the board reads.
            sim.WhileStopped(() =>
            {
                board.Open();
                board.Write("ArduinoReq()");
                // ArduinoReq is answered with a two-byte frame and switches the simulator to Mode
                // 1.
                Assert.Equal(new byte[] { 101, 28 }, ReadFromSimulator(2));
                Assert.Equal(1, SharedState.Mode);

                var button = sim.Current.Buttons[2];
                sim.OnUi(() => button.Obj.DynamicButton_MouseDown(button.btn, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                // In Mode 1 a touch on the third button goes out as a seven-byte frame that ends
                // with the text Next and a newline.
                Assert.Equal(new byte[] { 101, 1, (byte)'N', (byte)'e', (byte)'x', (byte)'t', (byte)'\n' }, ReadFromSimulator(7));

                using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", 8891))
                    client.GetStream().Write(new byte[] { (byte)'h', (byte)'i' }, 0, 2);
                // In Mode 1, text sent to the printf port 8891 goes to the board as well.
                Assert.Equal("hi", System.Text.Encoding.ASCII.GetString(ReadFromSimulator(2)));
            }, "Timer1", "GTimer1");
        }

        [Fact]
        public void ModbusWritesAndReadsReachTheSlave()
        {
            var slave = System.Diagnostics.Process.Start("/usr/bin/python3", "\"" + SimulatorFixture.ProjectFolder() + "../mcu/modbus_slave.py\" --port " + SimulatorFixture.BoardEnd);
            try
            {
                // This gives the Python slave time to open the board end before the first request
                // is sent.
                Thread.Sleep(1500);
                Assert.Equal("1", SimulatorFixture.Send("1,5,,WriteSingleRegister,42,"));
                Assert.Equal("42", SimulatorFixture.Send("1,5,,ReadHoldingRegisters,1,"));
                // 65280 is 0xFF00, the Modbus value that switches a coil on, so the ReadCoils that
                // follows sees 1.
                Assert.Equal("1", SimulatorFixture.Send("1,3,,WriteSingleCoil,65280,"));
                Assert.Equal("1", SimulatorFixture.Send("1,3,,ReadCoils,1,"));
            }
            finally
            {
                slave.Kill();
            }
        }

        /// <summary>Runs a master call while the board answers its request with the given frame.</summary>
        T Answer<T>(Func<ModbusMaster, T> call, Func<byte[], byte[]> reply, int requestLength = 8)
        {
            board.Open();
            // Bytes left over from an earlier exchange are dropped, so the request read next
            // starts at its first byte.
            board.DiscardInBuffer();
            // The master blocks until its reply comes, so it runs on a task while this thread
            // plays the slave.
            var task = Task.Run(() => call(new ModbusMaster()));
            byte[] request = ReadFromSimulator(requestLength);
            byte[] frame = reply(request);
            // A null reply leaves the master with no answer, which the null case below shows turns
            // into an InvalidOperationException.
            if (frame != null)
                board.Write(frame, 0, frame.Length);
            // Closing in finally lets the next Answer open the port again, even when the call
            // throws.
            try { return task.GetAwaiter().GetResult(); }
            finally { board.Close(); }
        }

        static byte[] WithCrc(params byte[] body)
        {
            // This is the Modbus CRC-16: start at 0xFFFF, and for each bit shift right, then XOR
            // with 0xA001 when the dropped bit was 1.
            ushort crc = 0xFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return body.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        }

        [Fact]
        public void ModbusMasterFramesAndChecksTheReply()
        {
            // The request carries its CRC low byte first: 01 06 00 05 00 2A | 18 14.
            byte[] sent = null;
            Assert.True(Answer(m => m.WriteSingleRegister(1, 5, 42), r => (sent = r)));
            Assert.Equal(new byte[] { 1, 6, 0, 5, 0, 42, 0x18, 0x14 }, sent);

            // A wrong CRC, a short frame, another slave or function, or no answer are refused.
            Assert.False(Answer(m => m.WriteSingleRegister(1, 5, 42), r => r.Take(6).Concat(new byte[] { 0, 0 }).ToArray()));
            // Three bytes are too short for a frame with a CRC.
            Assert.Throws<InvalidOperationException>(() => Answer(m => m.ReadHoldingRegisters(1, 0, 1), r => new byte[] { 1, 3, 2 }));
            // Slave 2 answers a request made to slave 1.
            Assert.Throws<InvalidOperationException>(() => Answer(m => m.ReadHoldingRegisters(1, 0, 1), r => WithCrc(2, 3, 2, 0, 7)));
            // Function 2 answers a ReadCoils request, which is function 1. Assert.Throws matches
            // the plain Exception type exactly.
            Assert.Throws<Exception>(() => Answer(m => m.ReadCoils(1, 0, 1), r => WithCrc(1, 2, 1, 1)));
            Assert.Throws<InvalidOperationException>(() => Answer(m => m.ReadHoldingRegisters(1, 0, 1), r => null));
            // After the byte count of 2, the bytes 00 07 give the single register value 7.
            Assert.Equal(new ushort[] { 7 }, Answer(m => m.ReadHoldingRegisters(1, 0, 1), r => WithCrc(1, 3, 2, 0, 7)));

            // Limits checked before anything is sent.
            var master = new ModbusMaster();
            Assert.Throws<ArgumentOutOfRangeException>(() => master.ReadHoldingRegisters(1, 0, 0));
            // 126 is one more than the 125 registers a Modbus read may ask for.
            Assert.Throws<ArgumentOutOfRangeException>(() => master.ReadHoldingRegisters(1, 0, 126));
            Assert.Throws<ArgumentException>(() => master.ReadHoldingRegisters(0, 0, 1));
            // A Modbus coil takes only 0xFF00 or 0x0000, so 0x1234 gives false.
            Assert.False(master.WriteSingleCoil(1, 0, 0x1234));
        }
    }
}
