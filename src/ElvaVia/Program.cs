/*
 * Starts the Windows Forms application and provides a serial port wrapper that reads in the
 * background. Main may take a project folder path, stores it in the shared state, then runs Form1.
 * SerialPortManager opens the port and, while it is open, polls it on a thread-pool task. Each
 * burst of bytes goes to the callback as one hex string and is stored in SharedState, where
 * Wait4Data polls its length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Net.Sockets;
using PicocCLR;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SC = ElvaVia.SharedState;

namespace ElvaVia
{
    internal static class Program
    {

        [STAThread]
        static void Main(string[] args)
        {
            // The project folder (ending with a separator) may be given as the first argument; it is kept
            // as a full path, which MONO_IOMAP needs to map the backslash Form1 joins some file names with.
            if (args.Length > 0)
                SC.ProjectDirectory = System.IO.Path.GetFullPath(args[0]);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }

    public class SerialPortManager
    {
        public SerialPort _serialPort;
        public bool serialPortCreated = false;
        private bool _continueReceiving;
        /// <summary>
        /// Called from the background receive loop, not the UI thread, with the bytes as upper-case
        /// hex without separators; code that touches form controls from it must marshal to the UI
        /// thread.
        /// </summary>
        private Action<string> _dataReceivedCallback;

        public SerialPortManager(string portName, int baudRate, Action<string> dataReceivedCallback)
        {
            // The port is only created here; Open must be called before sending or receiving.
            _serialPort = new SerialPort(portName, baudRate);
            _dataReceivedCallback = dataReceivedCallback;
            serialPortCreated = true;
        }

        public void Open()
        {
            // Opening a port that is already open does nothing, so a second receive loop is not
            // started.
            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
                _continueReceiving = true;
                StartReceivingData();
            }
        }

        public void Close()
        {
            // The flag is cleared before closing so the receive loop ends at its next check.
            _continueReceiving = false;

            if (_serialPort.IsOpen)
                _serialPort.Close();
        }

        public void SendData(string data)
        {
            if (_serialPort.IsOpen)
                _serialPort.Write(data);
        }

        public void SendDataBytes(byte[] data)
        {
            if (_serialPort.IsOpen)
            {
                try
                {
                    _serialPort.Write(data, 0, data.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Hata: " + ex.Message);
                }
            }
            else
            {
                Console.WriteLine("Seri port açık değil. Veri gönderilemiyor.");
            }
        }

        public int Wait4Data()
        {
            int timeout = 500; // Maksimum bekleme süresi (ms)
            int waitInterval = 10; // Kontrol aralığı (ms)
            // The length is cleared first, so only data the receive loop stores after this call
            // ends the wait. The loop checks every 10 ms for up to 500 ms, about 50 checks, and
            // returns 0 on timeout.
            SC.ReceivedByteLength = 0;
            while (SC.ReceivedByteLength == 0 && timeout > 0)
            {
                Task.Delay(waitInterval).Wait();
                timeout -= waitInterval;
            }

            return SC.ReceivedByteLength;
        }

        /// <summary>
        /// Runs on a thread-pool thread for as long as _continueReceiving holds, polling
        /// BytesToRead. All bytes of one burst reach the callback and the shared state together.
        /// </summary>
        private async void StartReceivingData()
        {
            await Task.Run(() =>
            {
                while (_continueReceiving)
                {
                    try
                    {
                        if (_serialPort.IsOpen)
                        {
                            string gelenHex = "";
                            int length = 0;
                            List<byte> allData = new List<byte>();
                            while (_serialPort.BytesToRead > 0)
                            {
                                byte[] data = new byte[_serialPort.BytesToRead];
                                // Only the bytes this read filled are kept; length counts them all.
                                int readCount = _serialPort.Read(data, 0, data.Length);
                                length = length + readCount;
                                allData.AddRange(data.Take(readCount));
                                // For the bytes 0x01 and 0xAB this gives "01AB".
                                gelenHex = BitConverter.ToString(allData.ToArray()).Replace("-", "");
                                // The pause lets the rest of a reply arrive so it joins the same
                                // burst; bytes separated by a gap longer than 50 ms are delivered
                                // as two bursts.
                                Task.Delay(50).Wait();
                            }

                            if (!string.IsNullOrEmpty(gelenHex))
                            {
                                _dataReceivedCallback?.Invoke(gelenHex);
                                // The data is stored before its length, which Wait4Data polls.
                                SC.ReceivedByteData = allData;
                                SC.ReceivedByteLength = length;                                
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A port that fails, such as a device unplugged, ends the loop instead of
                        // failing again at once; Open starts it again.
                        Console.WriteLine("Error: " + ex.Message);
                        _continueReceiving = false;
                    }
                }
            });
        }
    }
}
