using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace PTM_API
{
    /// <summary>
    /// The link to one sensor over RS-485 Modbus RTU. The poll thread and the callers share the
    /// port, so every request holds portLock until its answer is read: one request at a time. The
    /// register map is written in README.md and the sensor stand-in follows it.
    /// </summary>
    public class PTM
    {
        /// <summary>
        /// The index of each text is the code that SetSettings sends; each text is the name of the
        /// System.IO.Ports enum value, so Port.Parity.ToString() finds its item.
        /// </summary>
        public static readonly string[] SupportedBaudRate = { "9600", "19200" };
        public static readonly string[] SupportedParity = { "None", "Odd", "Even" };
        public static readonly string[] SupportedStopBit = { "One", "Two" };

        // Holding registers, see README.md.
        private const ushort REG_FACTORY_ID = 0x0000;
        private const ushort REG_SLAVE_ID = 0x0001;
        private const ushort REG_PARITY = 0x0002;
        private const ushort REG_STOP_BIT = 0x0003;
        private const ushort REG_BAUD_RATE = 0x0004;
        private const ushort REG_COUNT_POINTS = 0x0006;
        private const ushort REG_LOCATE_POINTS = 0x0007;
        private const ushort REG_POLL_PERIOD = 0x0009;
        private const ushort REG_DALLAS_RIBBON_ID = 0x000A;
        private const ushort REG_SENSOR_MODE = 0x000B;
        private const ushort REG_RADIO_MODE = 0x000C;
        private const ushort REG_DISPLAY = 0x000D;
        private const ushort REG_COMMAND = 0x0010;
        private const ushort COUNT_SETTINGS = 16;
        private const ushort REG_DATA = 0x0100;
        private const ushort COUNT_DATA = 70;

        // The poll asks for the points this often; this many missed answers in a row lose the link.
        private const int POLL_INTERVAL = 500;
        private const int MAX_MISSED = 3;

        private readonly object portLock = new object();
        private Thread pollThread;
        private volatile bool polling;
        private volatile bool pausePoll;

        private DataPTM data;
        public DataPTM Data
        {
            get
            {
                return this.data;
            }
        }

        private SerialPort port;
        public SerialPort Port
        {
            get
            {
                return this.port;
            }
        }

        private volatile bool connection;
        public bool Connection
        {
            get
            {
                return this.connection;
            }
        }

        /// <summary>
        /// This program opens RS-485 Modbus links only, so this stays false.
        /// </summary>
        private bool isHartConnect;
        public bool IsHartConnect
        {
            get
            {
                return this.isHartConnect;
            }
        }

        public PTM()
        {
            data = new DataPTM();
            port = new SerialPort();
            port.ReadTimeout = 300;
            port.WriteTimeout = 300;
            connection = false;
            isHartConnect = false;
        }

        public static bool CheckCountPoints(ushort countPoints)
        {
            return countPoints <= 32;
        }

        public static bool CheckLocatePoints(float locatePoints)
        {
            return locatePoints >= 0 && locatePoints <= 25;
        }

        /// <summary>
        /// Every value but 0xFFFF, which SetSettings reads as "leave unchanged".
        /// </summary>
        public static bool CheckFactoryID(ushort factoryID)
        {
            return factoryID != 0xFFFF;
        }

        /// <summary>
        /// sensorMode true is DALLAS (10..60 s), false is TEXAS (1..60 s). The callers show no
        /// message of their own, so an out-of-range period is reported here.
        /// </summary>
        public static bool CheckPollPeriod(ushort period, bool sensorMode)
        {
            ushort min = (ushort)(sensorMode ? 10 : 1);
            if (period >= min && period <= 60)
                return true;
            MessageBox.Show(string.Format("Введен недопустимый период опроса.\nРазрешены значения от {0} до 60 сек.", min),
                "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        public string GetSensorModeAsString()
        {
            return data.SensorMode ? "DALLAS" : "TEXAS";
        }

        /// <summary>
        /// Opens the port with the given link settings (codes as in SetSettings), reads the
        /// sensor's settings and starts the poll. False when the port does not open or the sensor
        /// does not answer; the port is then closed again.
        /// </summary>
        public bool Connect(string portName, byte slaveID, uint baudRate, byte parity, byte stopBit)
        {
            Disconnect();
            data.SlaveID = slaveID;
            data.BaudRate = baudRate;
            data.Parity = parity;
            data.StopBit = stopBit;
            try
            {
                port.PortName = portName;
                ApplyPortSettings();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is InvalidOperationException)
            {
                return false;
            }
            if (!ReadSettings() || !ReadData())
            {
                port.Close();
                return false;
            }
            connection = true;
            polling = true;
            pausePoll = false;
            pollThread = new Thread(PollLoop);
            pollThread.IsBackground = true;
            pollThread.Start();
            return true;
        }

        /// <summary>
        /// Stops the poll and closes the port; Connection turns false.
        /// </summary>
        public void Disconnect()
        {
            polling = false;
            if (pollThread != null && pollThread != Thread.CurrentThread)
                pollThread.Join();
            pollThread = null;
            lock (portLock)
            {
                port.Close();
            }
            connection = false;
        }

        public void PausePoll(bool pause)
        {
            pausePoll = pause;
        }

        /// <summary>
        /// Reads the settings and display parameters into Data.
        /// </summary>
        public bool ReadSettings()
        {
            ushort[] regs = ReadRegisters(0x0000, COUNT_SETTINGS);
            if (regs == null)
                return false;
            data.FactoryID = regs[REG_FACTORY_ID];
            data.SlaveID = (byte)regs[REG_SLAVE_ID];
            data.Parity = (byte)regs[REG_PARITY];
            data.StopBit = (byte)regs[REG_STOP_BIT];
            data.BaudRate = ((uint)regs[REG_BAUD_RATE] << 16) | regs[REG_BAUD_RATE + 1];
            data.CountPoints = regs[REG_COUNT_POINTS];
            data.LocatePoints = ToFloat(regs, REG_LOCATE_POINTS);
            data.PollPeriod = regs[REG_POLL_PERIOD];
            data.DallasRibbonID = regs[REG_DALLAS_RIBBON_ID];
            data.SensorMode = regs[REG_SENSOR_MODE] != 0;
            data.RadioMode = regs[REG_RADIO_MODE] != 0;
            data.Display_parametr1 = regs[REG_DISPLAY];
            data.Display_parametr2 = regs[REG_DISPLAY + 1];
            data.Display_parametr3 = regs[REG_DISPLAY + 2];
            data.IsSettingsReady = true;
            return true;
        }

        /// <summary>
        /// Reads the flags, the average and the 32 temperatures into Data's arrays in place, so
        /// the arrays that the forms hold stay current.
        /// </summary>
        private bool ReadData()
        {
            ushort[] regs = ReadRegisters(REG_DATA, COUNT_DATA);
            if (regs == null)
                return false;
            uint initFlags = ((uint)regs[1] << 16) | regs[0];
            uint statusFlags = ((uint)regs[3] << 16) | regs[2];
            for (int i = 0; i < 32; i++)
            {
                data.TempInitFlags[i] = (initFlags & (1u << i)) != 0;
                data.TempStatusFlags[i] = (statusFlags & (1u << i)) != 0;
                data.Temperature[i] = ToFloat(regs, 6 + 2 * i);
            }
            data.AvrgTemp = ToFloat(regs, 4);
            data.IsDataReady = true;
            return true;
        }

        private void PollLoop()
        {
            int missed = 0;
            while (polling)
            {
                Thread.Sleep(POLL_INTERVAL);
                if (!polling)
                    break;
                if (pausePoll)
                {
                    missed = 0;
                    continue;
                }
                if (ReadData())
                {
                    missed = 0;
                }
                else if (++missed >= MAX_MISSED)
                {
                    // The sensor is lost: the windows that watch Connection close themselves.
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Per field: 0 left unchanged (the default value), 1 not written (refused, no answer, or
        /// read back different), 2 the sensor already held that value, 3 written. "result" is 3
        /// when no field is 1. Link settings go last, each after the sensor has answered on the
        /// old ones, and the port and slave ID follow them at once.
        /// </summary>
        public Dictionary<string, byte> SetSettings(ushort writeFactoryID = 0xFFFF, byte writeSlaveID = 0xFF,
            byte writeParity = 0xFF, byte writeStopBit = 0xFF, uint writeBaudRate = 0xFFFFFFFF,
            ushort writeCountPoints = 0xFF, float writeLocatePoints = 100f, ushort writePollPeriod = 0xFF,
            ushort writeDallasRibbonID = 0xFFFF, bool readBack = true)
        {
            Dictionary<string, byte> result = new Dictionary<string, byte>();
            bool isRead = ReadSettings();

            result["factoryID"] = WriteField(isRead, writeFactoryID != 0xFFFF, data.FactoryID == writeFactoryID,
                REG_FACTORY_ID, new ushort[] { writeFactoryID }, () => data.FactoryID = writeFactoryID);
            result["countPoints"] = WriteField(isRead, writeCountPoints != 0xFF, data.CountPoints == writeCountPoints,
                REG_COUNT_POINTS, new ushort[] { writeCountPoints }, () => data.CountPoints = writeCountPoints);
            result["locatePoints"] = WriteField(isRead, writeLocatePoints != 100f, data.LocatePoints == writeLocatePoints,
                REG_LOCATE_POINTS, FromFloat(writeLocatePoints), () => data.LocatePoints = writeLocatePoints);
            result["pollPeriod"] = WriteField(isRead, writePollPeriod != 0xFF, data.PollPeriod == writePollPeriod,
                REG_POLL_PERIOD, new ushort[] { writePollPeriod }, () => data.PollPeriod = writePollPeriod);
            result["dallasRibbonID"] = WriteField(isRead, writeDallasRibbonID != 0xFFFF, data.DallasRibbonID == writeDallasRibbonID,
                REG_DALLAS_RIBBON_ID, new ushort[] { writeDallasRibbonID }, () => data.DallasRibbonID = writeDallasRibbonID);
            result["slaveID"] = WriteField(isRead, writeSlaveID != 0xFF, data.SlaveID == writeSlaveID,
                REG_SLAVE_ID, new ushort[] { writeSlaveID }, () => data.SlaveID = writeSlaveID);
            result["parity"] = WriteField(isRead, writeParity != 0xFF, data.Parity == writeParity,
                REG_PARITY, new ushort[] { writeParity }, () => { data.Parity = writeParity; ApplyPortSettings(); });
            result["stopBit"] = WriteField(isRead, writeStopBit != 0xFF, data.StopBit == writeStopBit,
                REG_STOP_BIT, new ushort[] { writeStopBit }, () => { data.StopBit = writeStopBit; ApplyPortSettings(); });
            result["baudRate"] = WriteField(isRead, writeBaudRate != 0xFFFFFFFF, data.BaudRate == writeBaudRate,
                REG_BAUD_RATE, new ushort[] { (ushort)(writeBaudRate >> 16), (ushort)writeBaudRate },
                () => { data.BaudRate = writeBaudRate; ApplyPortSettings(); });

            // Data now holds what was written; reading back replaces it with what the sensor holds.
            if (readBack)
            {
                DataPTM written = new DataPTM();
                DataPTM.Clone(data, written);
                bool isReadBack = ReadSettings();
                CheckReadBack(result, "factoryID", isReadBack, written.FactoryID == data.FactoryID);
                CheckReadBack(result, "countPoints", isReadBack, written.CountPoints == data.CountPoints);
                CheckReadBack(result, "locatePoints", isReadBack, written.LocatePoints == data.LocatePoints);
                CheckReadBack(result, "pollPeriod", isReadBack, written.PollPeriod == data.PollPeriod);
                CheckReadBack(result, "dallasRibbonID", isReadBack, written.DallasRibbonID == data.DallasRibbonID);
                CheckReadBack(result, "slaveID", isReadBack, written.SlaveID == data.SlaveID);
                CheckReadBack(result, "parity", isReadBack, written.Parity == data.Parity);
                CheckReadBack(result, "stopBit", isReadBack, written.StopBit == data.StopBit);
                CheckReadBack(result, "baudRate", isReadBack, written.BaudRate == data.BaudRate);
            }

            result["result"] = (byte)(result.ContainsValue(1) ? 1 : 3);
            return result;
        }

        private byte WriteField(bool isRead, bool isRequested, bool isHeld, ushort register, ushort[] values, Action apply)
        {
            if (!isRequested)
                return 0;
            if (!isRead)
                return 1;
            if (isHeld)
                return 2;
            if (!WriteRegisters(register, values))
                return 1;
            apply();
            return 3;
        }

        private static void CheckReadBack(Dictionary<string, byte> result, string key, bool isReadBack, bool isSame)
        {
            if (result[key] >= 2 && !(isReadBack && isSame))
                result[key] = 1;
        }

        /// <summary>
        /// Writes the three display parameters. 3 when the sensor took them and reads them back,
        /// 1 otherwise.
        /// </summary>
        public byte SetSettingsBIV(ushort parametr1, ushort parametr2, ushort parametr3)
        {
            if (!WriteRegisters(REG_DISPLAY, new ushort[] { parametr1, parametr2, parametr3 }) || !ReadSettings())
                return 1;
            if (data.Display_parametr1 != parametr1 || data.Display_parametr2 != parametr2 || data.Display_parametr3 != parametr3)
                return 1;
            return 3;
        }

        /// <summary>
        /// Writes the command register: 0x5253 restart, 0x5005 factory settings, 0x4D44 change
        /// of the sensor type, 0x726D radio mode. A command may change the settings, so they are
        /// read again; a restarting sensor does not answer that read, which is not an error.
        /// </summary>
        public bool SetCommandRegistr(ushort command)
        {
            if (!WriteRegisters(REG_COMMAND, new ushort[] { command }))
                return false;
            ReadSettings();
            return true;
        }

        /// <summary>
        /// Applies Data's link settings to the port. A port that is open is closed and opened
        /// again, because a pseudo-terminal refuses some of them while it is open.
        /// </summary>
        private void ApplyPortSettings()
        {
            lock (portLock)
            {
                port.Close();
                port.BaudRate = (int)data.BaudRate;
                port.Parity = (Parity)data.Parity;
                port.StopBits = data.StopBit == (byte)DataPTM.DataStopBit.STOPBIT_TWO ? StopBits.Two : StopBits.One;
                port.DataBits = 8;
                port.Open();
            }
        }

        private ushort[] ReadRegisters(ushort start, ushort count)
        {
            byte[] answer = Request(new byte[] { 0x03, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count });
            if (answer == null || answer[2] != count * 2)
                return null;
            ushort[] regs = new ushort[count];
            for (int i = 0; i < count; i++)
                regs[i] = (ushort)((answer[3 + 2 * i] << 8) | answer[4 + 2 * i]);
            return regs;
        }

        /// <summary>
        /// One register goes with function 0x06, more with 0x10.
        /// </summary>
        private bool WriteRegisters(ushort start, ushort[] values)
        {
            List<byte> pdu = new List<byte>();
            if (values.Length == 1)
            {
                pdu.AddRange(new byte[] { 0x06, (byte)(start >> 8), (byte)start, (byte)(values[0] >> 8), (byte)values[0] });
            }
            else
            {
                pdu.AddRange(new byte[] { 0x10, (byte)(start >> 8), (byte)start, 0, (byte)values.Length, (byte)(values.Length * 2) });
                foreach (ushort value in values)
                {
                    pdu.Add((byte)(value >> 8));
                    pdu.Add((byte)value);
                }
            }
            return Request(pdu.ToArray()) != null;
        }

        /// <summary>
        /// Sends one request to Data.SlaveID and returns the whole answer frame, or null when the
        /// sensor does not answer, answers with a Modbus exception or a bad frame.
        /// </summary>
        private byte[] Request(byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = data.SlaveID;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);

            lock (portLock)
            {
                if (!port.IsOpen)
                    return null;
                try
                {
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);

                    byte[] answer = new byte[260];
                    ReadExactly(answer, 0, 3);
                    int length;
                    if ((answer[1] & 0x80) != 0)
                        length = 5;
                    else if (answer[1] == 0x03)
                        length = 5 + answer[2];
                    else
                        length = 8;
                    ReadExactly(answer, 3, length - 3);

                    crc = Crc16(answer, length - 2);
                    if (answer[0] != frame[0] || answer[1] != frame[1]
                        || answer[length - 2] != (byte)crc || answer[length - 1] != (byte)(crc >> 8))
                        return null;
                    Array.Resize(ref answer, length);
                    return answer;
                }
                catch (Exception ex) when (ex is TimeoutException || ex is IOException || ex is InvalidOperationException)
                {
                    return null;
                }
            }
        }

        private void ReadExactly(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read = port.Read(buffer, offset, count);
                offset += read;
                count -= read;
            }
        }

        private static ushort Crc16(byte[] frame, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }

        /// <summary>
        /// A float takes two registers, high word first.
        /// </summary>
        private static float ToFloat(ushort[] regs, int index)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(((uint)regs[index] << 16) | regs[index + 1]), 0);
        }

        private static ushort[] FromFloat(float value)
        {
            uint bits = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            return new ushort[] { (ushort)(bits >> 16), (ushort)bits };
        }
    }
}
