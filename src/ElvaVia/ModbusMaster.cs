/*
 * Builds Modbus RTU frames (slave ID, function code, big-endian address and count fields, and a
 * CRC-16 sent low byte first) and sends them through the serial port held in SharedState. Every
 * public method follows the same path. It builds the frame and computes its CRC, then
 * SendModbusRequest writes it, waits for data, copies the reply from the shared receive buffer and
 * checks the reply's CRC. The calling method then checks the slave ID, function code and length
 * before decoding. The read methods and WriteMultipleCoils throw on a bad reply, while the other
 * write methods catch every exception, log it to the console and return false. Because replies
 * come from one shared buffer, only one request and its reply can be in progress at a time.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ElvaVia
{
    internal class ModbusMaster
    {
        
        public ModbusMaster()
        {
           
        }
        /// <summary>
        /// Computes the Modbus CRC-16 (start value 0xFFFF, reflected polynomial 0xA001) over the
        /// first length bytes. Callers pass the frame length without its two CRC bytes.
        /// </summary>
        private ushort CalculateCRC(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0xA001;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            return crc;
        }
        private bool ValidateResponse(byte[] response, int length)
        {
            // Five bytes is the shortest valid frame: address, function code, one data byte and
            // two CRC bytes. A Modbus exception reply is exactly this size.
            if (length < 5) return false;

            // The CRC travels low byte first, so the last byte is the high half.
            ushort receivedCRC = (ushort)((response[length - 1] << 8) | response[length - 2]);
            ushort calculatedCRC = CalculateCRC(response, length - 2);

            return receivedCRC == calculatedCRC;
        }
        /// <summary>
        /// Returns null when there is no serial manager, no data arrives or the reply's CRC is
        /// wrong, and throws when the port is closed. The reply is copied from the shared receive
        /// buffer for ReceivedByteLength bytes.
        /// </summary>
        private byte[] SendModbusRequest(byte[] request)
        {
            
            // The null and empty checks come before the port checks, so a bad request throws even
            // when no serial manager exists.
            if (request == null || request.Length == 0)
            {
                throw new ArgumentNullException(nameof(request), "Request data cannot be null or empty.");
            }
            if (SharedState.serialManager == null)
            {
                return null;
            }
            if (SharedState.serialManager._serialPort == null || !SharedState.serialManager._serialPort.IsOpen)
            {
                throw new InvalidOperationException("Serial port is not initialized or not open.");
            }
            
            SharedState.serialManager._serialPort.Write(request, 0, request.Length);
            // A result of 0 from Wait4Data is treated as a reply that never came.
            if (SharedState.serialManager.Wait4Data() == 0)
            {
                return null;
            }
           
            byte[] response = new byte[SharedState.ReceivedByteLength];
            Array.Copy(SharedState.ReceivedByteData.ToArray(), response, SharedState.ReceivedByteLength);
            if (!ValidateResponse(response, response.Length))
                return null;
            
            return response;
        }
        /// <summary>
        /// Function 0x01. Returns the coil bytes exactly as the device packs them, without
        /// unpacking them into individual coils.
        /// </summary>
        public byte[] ReadCoils(byte slaveID, ushort startAddress, ushort quantity)
        {
            
            byte[] request = new byte[8];
            request[0] = slaveID;
            request[1] = 0x01;
            request[2] = (byte)(startAddress >> 8);
            request[3] = (byte)(startAddress & 0xFF);
            request[4] = (byte)(quantity >> 8);
            request[5] = (byte)(quantity & 0xFF);

            // The CRC covers the six header bytes and is stored low byte first in bytes 6 and 7.
            ushort crc = CalculateCRC(request, 6);
            request[6] = (byte)(crc & 0xFF);
            request[7] = (byte)(crc >> 8);
            
            byte[] response = SendModbusRequest(request);
            if (response == null || response.Length < 5)
            {
                throw new Exception("Invalid or empty Modbus response.");
            }
            
            

            // An exception reply carries function code 0x81, so it fails here and is reported as a
            // mismatch rather than as a Modbus exception.
            if (response[0] != slaveID || response[1] != 0x01)
            {
                throw new Exception("Response Slave ID or Function Code mismatch.");
            }
            
            int byteCount = response[2];
            // A normal reply is ID, function, byte count, data and two CRC bytes. For example,
            // quantity 10 needs 2 data bytes, so the reply is 7 bytes long.
            if (response.Length != 5 + byteCount)
            {
                throw new Exception("Response length mismatch.");
            }

            byte[] coilData = new byte[byteCount];
            Array.Copy(response, 3, coilData, 0, byteCount);
            return coilData;
        }

        /// <summary>
        /// Function 0x03. Slave ID 0 is the Modbus broadcast address, which never replies, so it is
        /// rejected before anything is sent.
        /// </summary>
        public ushort[] ReadHoldingRegisters(byte slaveID, ushort startAddress, ushort quantity)
        { 
            
            if (slaveID == 0) throw new ArgumentException("Slave ID cannot be 0.", nameof(slaveID));
            // 125 registers is the Modbus limit for this function, since 125 x 2 = 250 data bytes
            // still fit the byte-count field and the frame.
            if (quantity == 0 || quantity > 125) throw new ArgumentOutOfRangeException(nameof(quantity), "Quantity must be between 1 and 125.");
            
            byte[] request = new byte[8];
            request[0] = slaveID;
            request[1] = 0x03; 
            request[2] = (byte)(startAddress >> 8);
            request[3] = (byte)(startAddress & 0xFF);    
            request[4] = (byte)(quantity >> 8);
            request[5] = (byte)(quantity & 0xFF);  

            ushort crc = CalculateCRC(request, 6);
            request[6] = (byte)(crc & 0xFF);
            request[7] = (byte)(crc >> 8);
           
            byte[] response = SendModbusRequest(request);
            if (response == null || response.Length < 5)
            {
                throw new InvalidOperationException("Invalid or null response received from the device.");
            } 
            if (response[0] != slaveID)
            {
                throw new InvalidOperationException("Response slave ID does not match the request slave ID.");
            }

            // An exception reply is function 0x83 followed by one error code byte. It is checked
            // before the length test, which it would otherwise fail.
            if (response[1] == 0x83)
            {
                throw new InvalidOperationException($"Modbus exception received. Error code: {response[2]}");
            }
            
            int byteCount = response[2];
            if (response.Length != byteCount + 5)
            {
                throw new InvalidOperationException("Response length mismatch.");
            }
            
            ushort[] registerData = new ushort[byteCount / 2];
            for (int i = 0; i < registerData.Length; i++)
            {
                // Each register is two bytes, high byte first. For example, 0x01 0x2C gives 300.
                registerData[i] = (ushort)((response[3 + (i * 2)] << 8) | response[4 + (i * 2)]);
            }
            
            Console.WriteLine("Holding Register Data:");
            for (int i = 0; i < registerData.Length; i++)
            {
                Console.WriteLine($"Register {i}: {registerData[i]}");
            }
            return registerData;
        }
        /// <summary>
        /// Function 0x05. A normal reply echoes the request exactly, so success means all 8 bytes
        /// match.
        /// </summary>
        public bool WriteSingleCoil(byte slaveID, ushort coilAddress, ushort value)
        {
            try
            {
                if (slaveID == 0) throw new ArgumentException("Slave ID cannot be 0.", nameof(slaveID));
                // Only 0x0000, 0xFF00 and 0x5500 get past this check. The catch below turns the
                // throw into a false result.
                if (value != 0x0000 && value != 0xFF00 && value != 0x5500) throw new ArgumentOutOfRangeException(nameof(value), "Value must be either 0x0000 (OFF) or 0xFF00 (ON).");
                
                byte[] request = new byte[8];
                request[0] = slaveID;   
                request[1] = 0x05;    
                request[2] = (byte)(coilAddress >> 8);  
                request[3] = (byte)(coilAddress & 0xFF); 
                request[4] = (byte)(value >> 8);      
                request[5] = (byte)(value & 0xFF);     

                ushort crc = CalculateCRC(request, 6);
                request[6] = (byte)(crc & 0xFF);
                request[7] = (byte)(crc >> 8);
                
                byte[] response = SendModbusRequest(request);
                 if (response == null || response.Length < 8)
                {
                    return false;
                }
                for (int i = 0; i < request.Length; i++)
                {
                    if (response[i] != request[i])
                    { 
                        return false;
                    }
                }
                
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Function 0x06. The reply must echo the request byte for byte. A mismatch is thrown only
        /// so that the catch logs it and returns false.
        /// </summary>
        public bool WriteSingleRegister(byte slaveID, ushort registerAddress, ushort value)
        {
            try
            {
                byte[] request = new byte[8];
                request[0] = slaveID;   
                request[1] = 0x06;     
                request[2] = (byte)(registerAddress >> 8);   
                request[3] = (byte)(registerAddress & 0xFF);
                request[4] = (byte)(value >> 8);
                request[5] = (byte)(value & 0xFF);        

                ushort crc = CalculateCRC(request, 6);
                request[6] = (byte)(crc & 0xFF);
                request[7] = (byte)(crc >> 8);

             
                byte[] response = SendModbusRequest(request);
                
                if (response == null || response.Length < 8)
                {
                    throw new InvalidOperationException("Invalid or null response received from the device.");
                }
                for (int i = 0; i < request.Length; i++)
                {
                    if (response[i] != request[i])
                    {
                        throw new InvalidOperationException("Response does not match the request. Writing failed.");
                    }
                }
             
                Console.WriteLine("Single Register Written Successfully.");
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                return false;
            }
        }
        public bool WriteMultipleRegisters(byte slaveID, ushort startAddress, ushort[] values)
        {
            try
            {
                if (slaveID == 0) throw new ArgumentException("Slave ID cannot be 0.", nameof(slaveID));
                if (values == null || values.Length == 0) throw new ArgumentNullException(nameof(values), "Values array cannot be null or empty.");
                // 123 is the Modbus limit for this function's register count.
                if (values.Length > 123) throw new ArgumentOutOfRangeException(nameof(values), "Maximum 123 registers can be written in a single request.");

                int byteCount = values.Length * 2;
                // The frame is 7 header bytes, 2 bytes per register and 2 CRC bytes. For example,
                // 3 values give 6 data bytes, a 15-byte frame and a CRC over the first 13 bytes.
                byte[] request = new byte[9 + byteCount];
           
                request[0] = slaveID;    
                request[1] = 0x10;     
                request[2] = (byte)(startAddress >> 8);  
                request[3] = (byte)(startAddress & 0xFF);
                // The register count is the array length, so the count and the byte count in byte
                // 6 always agree.
                request[4] = (byte)(values.Length >> 8);  
                request[5] = (byte)(values.Length & 0xFF); 
                request[6] = (byte)byteCount;              
             
                for (int i = 0; i < values.Length; i++)
                {
                    request[7 + (i * 2)] = (byte)(values[i] >> 8);    
                    request[8 + (i * 2)] = (byte)(values[i] & 0xFF);  
                }
             
                ushort crc = CalculateCRC(request, 7 + byteCount);
                request[7 + byteCount] = (byte)(crc & 0xFF);
                request[8 + byteCount] = (byte)(crc >> 8);

            
                byte[] response = SendModbusRequest(request);

                // A normal reply is 8 bytes: ID, function, start address, quantity and CRC. It
                // does not echo the data.
                if (response == null || response.Length < 8)
                {
                    throw new InvalidOperationException("Invalid or null response received from the device.");
                }

                if (response[0] != slaveID)
                {
                    throw new InvalidOperationException("Response slave ID does not match the request slave ID.");
                }

                if (response[1] != 0x10)
                {
                    throw new InvalidOperationException("Function code mismatch in the response.");
                }
              
                // Bytes 2 to 5 hold the start address and quantity, and all four must match the
                // request.
                if (response[2] != request[2] || response[3] != request[3] ||response[4] != request[4] ||  response[5] != request[5])
                {
                    throw new InvalidOperationException("Response does not match the request.");
                }
            
                Console.WriteLine("Multiple Registers Written Successfully.");
                return true;
            }
            catch (Exception ex)
            {
                 Console.WriteLine("Error: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Function 0x0F, always writing exactly 8 coils from startAddress with one data byte.
        /// Under Modbus bit order, bit 0 of value sets the coil at startAddress.
        /// </summary>
        public bool WriteMultipleCoils(byte slaveID, ushort startAddress, byte value)
        {
           
            ushort CoilCount = 8;
            int bytecount = 1;

            // 7 header bytes, 1 data byte and 2 CRC bytes make a 10-byte frame.
            byte[] request = new byte[7 + bytecount + 2]; 
            request[0] = slaveID;
            request[1] = 0x0F; 
            request[2] = (byte)(startAddress >> 8); 
            request[3] = (byte)(startAddress & 0xFF); 
            request[4] = (byte)(CoilCount >> 8);
            request[5] = (byte)(CoilCount & 0xFF); 
            request[6] = (byte)bytecount;
            request[7] = value;

            
            ushort crc = CalculateCRC(request, 7 + bytecount);
            request[7 + bytecount] = (byte)(crc & 0xFF);
            request[8 + bytecount] = (byte)(crc >> 8);
      
            byte[] response = SendModbusRequest(request);
            // An exception reply is only 5 bytes, so it throws here instead of returning false.
            if (response == null || response.Length < 8)
            {
                 
                throw new InvalidOperationException("Invalid Modbus response.");
            }

            // Only the function code, address and quantity are compared; the reply's slave ID is
            // not checked.
            if (response[1] == 0x0F &&  response[2] == request[2] && response[3] == request[3] && response[4] == request[4] && response[5] == request[5])
            {
                return true;
                 
            }
             
            return false;
        }



    }
}
