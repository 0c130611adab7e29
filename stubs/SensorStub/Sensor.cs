/*
 * STAND-IN for the PTM sensor, which is a device that is not here. It answers the terminal's
 * Modbus RTU requests on one end of a pseudo-terminal pair, by the register map in README.md, and
 * holds the sensor's state: its settings, its commands and simulated measuring points. A
 * pseudo-terminal carries the bytes whatever the line settings are, so new link settings are held
 * and reported, and the port stays as it was opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace SensorStub
{
    /// <summary>
    /// Run reads each request, sizes it by its function code (8 bytes for 0x03 and 0x06, 9 plus the
    /// byte count for 0x10), drops it on a bad CRC, another slave ID or during a restart's quiet
    /// time, and sends back what Answer builds with a fresh CRC. Reads come from the 17 settings
    /// words or the 70 data words; a range outside both gets exception 0x02. A write is laid over
    /// the current settings. If it reaches 0x10 it runs a command; otherwise the whole set is
    /// checked, and a refusal gets exception 0x03. Measurement settings are taken at once, while
    /// the link settings wait in after until the answer has gone out under the old slave ID.
    /// </summary>
    public class Sensor
    {
        // The link settings, taken only after the write that sets them has been answered.
        public ushort FactoryID = 1;
        public byte SlaveID = 1;
        public ushort Parity = 0;
        public ushort StopBit = 0;
        public uint BaudRate = 19200;

        // The measurement settings; factory settings bring back these values.
        public ushort CountPoints;
        public float LocatePoints;
        public ushort PollPeriod;
        public ushort DallasRibbonID;
        // True is DALLAS, false is TEXAS.
        public bool SensorMode;
        public bool RadioMode;
        public ushort[] Display = new ushort[3];

        // How many degrees each point has been warmed.
        private readonly float[] heat = new float[32];
        // The points that have stopped measuring.
        private readonly bool[] failed = new bool[32];
        private readonly SerialPort port;
        private readonly TextWriter log;
        private Thread thread;
        private volatile bool running;
        // A restart keeps the sensor silent until then.
        private DateTime quietUntil = DateTime.MinValue;

        public Sensor(string portName, TextWriter log)
        {
            this.log = log;
            port = new SerialPort(portName, 19200, System.IO.Ports.Parity.None, 8, StopBits.One);
            port.ReadTimeout = 100;
            SetFactorySettings();
        }

        public void Start()
        {
            port.Open();
            running = true;
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            thread.Join();
            port.Close();
        }

        /// <summary>
        /// Warms point number (from 1) by five degrees.
        /// </summary>
        public void Heat(int number)
        {
            heat[number - 1] += 5f;
            log.WriteLine("Точка {0} нагрета до {1:0.00} °С", number, Temperature(number - 1));
        }

        /// <summary>
        /// Point number (from 1) stops measuring: it is still found, but its status flag drops.
        /// </summary>
        public void Fail(int number)
        {
            failed[number - 1] = true;
            log.WriteLine("Точка {0} не измеряет", number);
        }

        private void SetFactorySettings()
        {
            CountPoints = 8;
            LocatePoints = 0.5f;
            PollPeriod = 1;
            DallasRibbonID = 0;
            SensorMode = false;
            RadioMode = false;
            Array.Clear(Display, 0, Display.Length);
        }

        private float Temperature(int index)
        {
            return index < CountPoints ? 20f + 0.25f * index + heat[index] : float.NaN;
        }

        private void Run()
        {
            byte[] frame = new byte[260];
            while (running)
            {
                try
                {
                    ReadExactly(frame, 0, 2);
                    int length;
                    if (frame[1] == 0x03 || frame[1] == 0x06)
                    {
                        length = 8;
                        ReadExactly(frame, 2, 6);
                    }
                    else if (frame[1] == 0x10)
                    {
                        ReadExactly(frame, 2, 5);
                        length = 9 + frame[6];
                        ReadExactly(frame, 7, length - 7);
                    }
                    else
                    {
                        port.DiscardInBuffer();
                        continue;
                    }
                    ushort crc = Crc16(frame, length - 2);
                    if (frame[length - 2] != (byte)crc || frame[length - 1] != (byte)(crc >> 8))
                        continue;
                    if (frame[0] != SlaveID || DateTime.Now < quietUntil)
                        continue;

                    Action after = null;
                    byte[] answer = Answer(frame, ref after);
                    crc = Crc16(answer, answer.Length - 2);
                    answer[answer.Length - 2] = (byte)crc;
                    answer[answer.Length - 1] = (byte)(crc >> 8);
                    port.Write(answer, 0, answer.Length);
                    if (after != null)
                        after();
                }
                catch (TimeoutException)
                {
                    // A frame cut short is dropped; the next one starts afresh.
                }
                catch (IOException)
                {
                    // The other end of the line is gone.
                    running = false;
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

        /// <summary>
        /// The answer frame with room for its CRC. after is what to do once it is sent.
        /// </summary>
        private byte[] Answer(byte[] frame, ref Action after)
        {
            int start = (frame[2] << 8) | frame[3];
            int count = (frame[4] << 8) | frame[5];
            if (frame[1] == 0x03)
            {
                ushort[] regs;
                if (start + count <= 17)
                    regs = SettingsRegisters();
                else if (start >= 0x100 && start + count <= 0x100 + 70)
                    regs = DataRegisters();
                else
                    return Exception(frame, 0x02);
                if (start >= 0x100)
                    start -= 0x100;
                byte[] answer = new byte[5 + 2 * count];
                answer[0] = frame[0];
                answer[1] = 0x03;
                answer[2] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                {
                    answer[3 + 2 * i] = (byte)(regs[start + i] >> 8);
                    answer[4 + 2 * i] = (byte)regs[start + i];
                }
                return answer;
            }

            ushort[] values;
            if (frame[1] == 0x06)
            {
                values = new ushort[] { (ushort)count };
                count = 1;
            }
            else
            {
                values = new ushort[count];
                for (int i = 0; i < count; i++)
                    values[i] = (ushort)((frame[7 + 2 * i] << 8) | frame[8 + 2 * i]);
            }
            if (start + count > 17)
                return Exception(frame, 0x02);
            if (!Write(start, values, ref after))
                return Exception(frame, 0x03);
            byte[] echo = new byte[8];
            Array.Copy(frame, echo, 6);
            return echo;
        }

        private static byte[] Exception(byte[] frame, byte code)
        {
            return new byte[] { frame[0], (byte)(frame[1] | 0x80), code, 0, 0 };
        }

        private ushort[] SettingsRegisters()
        {
            uint locate = BitConverter.ToUInt32(BitConverter.GetBytes(LocatePoints), 0);
            return new ushort[]
            {
                FactoryID, SlaveID, Parity, StopBit, (ushort)(BaudRate >> 16), (ushort)BaudRate,
                CountPoints, (ushort)(locate >> 16), (ushort)locate, PollPeriod, DallasRibbonID,
                (ushort)(SensorMode ? 1 : 0), (ushort)(RadioMode ? 1 : 0),
                Display[0], Display[1], Display[2], 0
            };
        }

        private ushort[] DataRegisters()
        {
            ushort[] regs = new ushort[70];
            uint flags = 0, status = 0;
            float sum = 0;
            for (int i = 0; i < 32; i++)
            {
                float temperature = Temperature(i);
                if (i < CountPoints)
                {
                    flags |= 1u << i;
                    if (!failed[i])
                        status |= 1u << i;
                    sum += temperature;
                }
                uint bits = BitConverter.ToUInt32(BitConverter.GetBytes(temperature), 0);
                regs[6 + 2 * i] = (ushort)(bits >> 16);
                regs[7 + 2 * i] = (ushort)bits;
            }
            // Every active point is found; those that have not failed measure.
            regs[0] = (ushort)flags;
            regs[1] = (ushort)(flags >> 16);
            regs[2] = (ushort)status;
            regs[3] = (ushort)(status >> 16);
            uint average = BitConverter.ToUInt32(BitConverter.GetBytes(CountPoints > 0 ? sum / CountPoints : float.NaN), 0);
            regs[4] = (ushort)(average >> 16);
            regs[5] = (ushort)average;
            return regs;
        }

        /// <summary>
        /// Lays the written values over the registers and takes them only when every field of the
        /// result is in range; a value out of range refuses the whole write.
        /// </summary>
        private bool Write(int start, ushort[] values, ref Action after)
        {
            ushort[] regs = SettingsRegisters();
            Array.Copy(values, 0, regs, start, values.Length);
            if (start <= 0x10 && start + values.Length > 0x10)
                return Command(regs[0x10], ref after);

            uint baudRate = ((uint)regs[4] << 16) | regs[5];
            float locatePoints = BitConverter.ToSingle(BitConverter.GetBytes(((uint)regs[7] << 16) | regs[8]), 0);
            // The sensor type and the radio mode change by command only.
            bool isValid = regs[11] == (SensorMode ? 1 : 0) && regs[12] == (RadioMode ? 1 : 0) && regs[0] != 0xFFFF && regs[1] >= 1 && regs[1] <= 255 && regs[2] <= 2 && regs[3] <= 1
                && (baudRate == 9600 || baudRate == 19200) && regs[6] <= 32
                && locatePoints >= 0 && locatePoints <= 25
                && regs[9] >= (SensorMode ? 10 : 1) && regs[9] <= 60;
            for (int i = 13; i < 16; i++)
                isValid &= regs[i] == 33 || regs[i] <= regs[6];
            if (!isValid)
            {
                log.WriteLine("Отказ: значение вне допустимого диапазона (регистр 0x{0:X4})", start);
                return false;
            }

            List<string> changes = new List<string>();
            Report(changes, "factoryID", FactoryID, regs[0]);
            Report(changes, "countPoints", CountPoints, regs[6]);
            Report(changes, "locatePoints", LocatePoints, locatePoints);
            Report(changes, "pollPeriod", PollPeriod, regs[9]);
            Report(changes, "dallasRibbonID", DallasRibbonID, regs[10]);
            Report(changes, "display", string.Join(",", Display), string.Format("{0},{1},{2}", regs[13], regs[14], regs[15]));
            FactoryID = regs[0];
            CountPoints = regs[6];
            LocatePoints = locatePoints;
            PollPeriod = regs[9];
            DallasRibbonID = regs[10];
            Array.Copy(regs, 13, Display, 0, 3);

            Report(changes, "slaveID", SlaveID, regs[1]);
            Report(changes, "parity", Parity, regs[2]);
            Report(changes, "stopBit", StopBit, regs[3]);
            Report(changes, "baudRate", BaudRate, baudRate);
            after = () =>
            {
                SlaveID = (byte)regs[1];
                Parity = regs[2];
                StopBit = regs[3];
                BaudRate = baudRate;
            };
            log.WriteLine("Запись: " + (changes.Count > 0 ? string.Join(", ", changes) : "без изменений"));
            return true;
        }

        private static void Report(List<string> changes, string name, object oldValue, object newValue)
        {
            if (oldValue.ToString() != newValue.ToString())
                changes.Add(string.Format("{0} = {1}", name, newValue));
        }

        private bool Command(ushort command, ref Action after)
        {
            switch (command)
            {
                case 0x5253:
                    log.WriteLine("Команда: перезагрузка");
                    after = () => quietUntil = DateTime.Now.AddMilliseconds(500);
                    return true;
                case 0x5005:
                    log.WriteLine("Команда: восстановление заводских настроек");
                    SetFactorySettings();
                    return true;
                case 0x4D44:
                    SensorMode = !SensorMode;
                    // DALLAS measures no faster than every 10 s.
                    if (SensorMode && PollPeriod < 10)
                        PollPeriod = 10;
                    log.WriteLine("Команда: смена типа датчиков на " + (SensorMode ? "DALLAS" : "TEXAS"));
                    return true;
                case 0x726D:
                    RadioMode = true;
                    log.WriteLine("Команда: включение радиорежима");
                    return true;
                default:
                    log.WriteLine("Отказ: неизвестная команда 0x{0:X4}", command);
                    return false;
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
    }
}
