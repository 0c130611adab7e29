/*
 * Holds one set of values kept for a PTM. These cover readiness flags, serial settings, several
 * raw status and reset registers, software and hardware versions, HART data, and 32 measurement
 * slots, each with a temperature, init flag, status flag and 8-byte Dallas ID. The constructor
 * gives every value a default: NaN for the float readings, UInt16.MaxValue for PollPeriod, true
 * for SensorMode and zero or false elsewhere. It also allocates all 32 slots, so array reads never
 * hit null on a fresh instance. Clone copies one instance into another, giving the destination its
 * own HartDataClass while sharing the same array objects. GetTempByVarCode turns a one-byte code
 * into display text for a slot or the average.
 */
using System;

namespace PTM_API
{
    public class DataPTM
    {
        /// <summary>
        /// Gives names to 0 and 1. StopBit itself is a raw byte, not this enum, so comparisons need
        /// a cast, for example StopBit == (byte)DataStopBit.STOPBIT_TWO. The constructor default of
        /// 0 equals STOPBIT_ONE.
        /// </summary>
        public enum DataStopBit
        {
            STOPBIT_ONE = 0,
            STOPBIT_TWO = 1
        };

        /// <summary>
        /// Like IsSettingsReady and IsHartDataReady, this starts false and is only stored. Nothing
        /// in this class sets it to true.
        /// </summary>
        private bool isDataReady;
        public bool IsDataReady
        {
            get
            {
                return this.isDataReady;
            }
            set
            {
                this.isDataReady = value;
            }
        }

        private bool isSettingsReady;
        public bool IsSettingsReady
        {
            get
            {
                return this.isSettingsReady;
            }
            set
            {
                this.isSettingsReady = value;
            }
        }

        private bool isHartDataReady;
        public bool IsHartDataReady
        {
            get
            {
                return this.isHartDataReady;
            }
            set
            {
                this.isHartDataReady = value;
            }
        }

        /// <summary>
        /// Never null after construction. Clone replaces it in the destination with a separate
        /// HartDataClass filled by HartDataClass.Clone.
        /// </summary>
        private HartDataClass hartData;
        public HartDataClass HartData
        {
            get
            {
                return this.hartData;
            }
            set
            {
                this.hartData = value;
            }
        }

        private byte slaveID;
        public byte SlaveID
        {
            get
            {
                return this.slaveID;
            }
            set
            {
                this.slaveID = value;
            }
        }

        /// <summary>
        /// Stored as given, with no range check. The default is 0.
        /// </summary>
        private uint baudRate;
        public uint BaudRate
        {
            get
            {
                return this.baudRate;
            }
            set
            {
                this.baudRate = value;
            }
        }

        private byte parity;
        public byte Parity
        {
            get
            {
                return this.parity;
            }
            set
            {
                this.parity = value;
            }
        }

        private byte stopBit;
        public byte StopBit
        {
            get
            {
                return this.stopBit;
            }
            set
            {
                this.stopBit = value;
            }
        }

        /// <summary>
        /// The only boolean that the constructor sets to true.
        /// </summary>
        private bool sensorMode;
        public bool SensorMode
        {
            get
            {
                return this.sensorMode;
            }
            set
            {
                this.sensorMode = value;
            }
        }

        private bool radioMode;
        public bool RadioMode
        {
            get
            {
                return this.radioMode;
            }
            set
            {
                this.radioMode = value;
            }
        }

        /// <summary>
        /// A raw byte. TexasCriticalError reads bit 0x40 of it.
        /// </summary>
        private byte expromFlags;
        public byte ExpromFlags
        {
            get
            {
                return this.expromFlags;
            }
            set
            {
                this.expromFlags = value;
            }
        }

        private byte expromRegistr;
        public byte ExpromRegistr
        {
            get
            {
                return this.expromRegistr;
            }
            set
            {
                this.expromRegistr = value;
            }
        }

        private ushort statusRegistrBIV;
        public ushort StatusRegistrBIV
        {
            get
            {
                return this.statusRegistrBIV;
            }
            set
            {
                this.statusRegistrBIV = value;
            }
        }

        private bool foundPTMbyBIV;
        public bool FoundPTMbyBIV
        {
            get
            {
                return this.foundPTMbyBIV;
            }
            set
            {
                this.foundPTMbyBIV = value;
            }
        }

        public bool TexasCriticalError
        {
            get
            {
                // Tests only bit 6 (0x40). For example, 0x41 gives true and 0x3F gives false,
                // whatever the other bits hold.
                if ((expromFlags & 0x40) == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Starts as NaN until a value is assigned. GetTempByVarCode shows it for code 33.
        /// </summary>
        private float avrgTemp;
        public float AvrgTemp
        {
            get
            {
                return this.avrgTemp;
            }
            set
            {
                this.avrgTemp = value;
            }
        }

        /// <summary>
        /// Kept as the raw byte. No bits of it are interpreted in this class.
        /// </summary>
        private byte rstsrc;
        public byte RSTSRC
        {
            get
            {
                return this.rstsrc;
            }
            set
            {
                this.rstsrc = value;
            }
        }

        private byte rstsrc_biv;
        public byte RSTSRC_BIV
        {
            get
            {
                return this.rstsrc_biv;
            }
            set
            {
                this.rstsrc_biv = value;
            }
        }

        private byte softwareVersion;
        public byte SoftwareVersion
        {
            get
            {
                return this.softwareVersion;
            }
            set
            {
                this.softwareVersion = value;
            }
        }

        private byte softwareVersionBIV;
        public byte SoftwareVersionBIV
        {
            get
            {
                return this.softwareVersionBIV;
            }
            set
            {
                this.softwareVersionBIV = value;
            }
        }

        private byte hardwareVersion;
        public byte HardwareVersion
        {
            get
            {
                return this.hardwareVersion;
            }
            set
            {
                this.hardwareVersion = value;
            }
        }

        private byte hardwareVersionBIV;
        public byte HardwareVersionBIV
        {
            get
            {
                return this.hardwareVersionBIV;
            }
            set
            {
                this.hardwareVersionBIV = value;
            }
        }


        /// <summary>
        /// The constructor sizes this array to 32. Index i belongs to measurement slot i + 1, the
        /// same mapping GetTempByVarCode uses for Temperature. The setter accepts any array,
        /// including a shorter one or null.
        /// </summary>
        private bool[] tempInitFlag;
        public bool[] TempInitFlags
        {
            get
            {
                return this.tempInitFlag;
            }
            set
            {
                this.tempInitFlag = value;
            }
        }

        private bool[] tempStatusFlag;
        public bool[] TempStatusFlags
        {
            get
            {
                return this.tempStatusFlag;
            }
            set
            {
                this.tempStatusFlag = value;
            }
        }

        /// <summary>
        /// Each slot starts as NaN. If a shorter array is assigned, GetTempByVarCode throws
        /// IndexOutOfRangeException for codes beyond its length.
        /// </summary>
        private float[] temperature;
        public float[] Temperature
        {
            get
            {
                return this.temperature;
            }
            set
            {
                this.temperature = value;
            }
        }

        private ushort factoryID;
        public ushort FactoryID
        {
            get
            {
                return this.factoryID;
            }
            set
            {
                this.factoryID = value;
            }
        }

        /// <summary>
        /// Stored on its own and not tied to the array sizes, which stay 32 unless the arrays are
        /// replaced.
        /// </summary>
        private ushort countPoints;
        public ushort CountPoints
        {
            get
            {
                return this.countPoints;
            }
            set
            {
                this.countPoints = value;
            }
        }

        /// <summary>
        /// Starts as NaN, like the temperatures.
        /// </summary>
        private float locatePoints;
        public float LocatePoints
        {
            get
            {
                return this.locatePoints;
            }
            set
            {
                this.locatePoints = value;
            }
        }

        /// <summary>
        /// Defaults to UInt16.MaxValue (65535) rather than 0.
        /// </summary>
        private ushort pollPeriod;
        public ushort PollPeriod
        {
            get
            {
                return this.pollPeriod;
            }
            set
            {
                this.pollPeriod = value;
            }
        }

        private ushort dallasRibbonID;
        public ushort DallasRibbonID
        {
            get
            {
                return this.dallasRibbonID;
            }
            set
            {
                this.dallasRibbonID = value;
            }
        }

        /// <summary>
        /// A jagged array: 32 entries of 8 bytes each, all allocated by the constructor.
        /// </summary>
        private byte[][] dallasID;
        public byte[][] DallasID
        {
            get
            {
                return this.dallasID;
            }
            set
            {
                this.dallasID = value;
            }
        }

        private ushort display_parametr1;
        public ushort Display_parametr1
        {
            get
            {
                return this.display_parametr1;
            }
            set
            {
                this.display_parametr1 = value;
            }
        }

        private ushort display_parametr2;
        public ushort Display_parametr2
        {
            get
            {
                return this.display_parametr2;
            }
            set
            {
                this.display_parametr2 = value;
            }
        }

        private ushort display_parametr3;
        public ushort Display_parametr3
        {
            get
            {
                return this.display_parametr3;
            }
            set
            {
                this.display_parametr3 = value;
            }
        }

        /// <summary>
        /// Allocates all arrays and a HartDataClass and fills every slot, so a new instance can be
        /// read right away without null checks.
        /// </summary>
        public DataPTM()
        {
            slaveID = 0;

            isDataReady = false;
            isSettingsReady = false;
            isHartDataReady = false;

            this.hartData = new HartDataClass();

            baudRate = 0;
            parity = 0;
            stopBit = 0;
            sensorMode = true;
            radioMode = false;
            expromRegistr = 0;
            expromFlags = 0;
            statusRegistrBIV = 0;
            foundPTMbyBIV = false;
            avrgTemp = Single.NaN;
            rstsrc = 0;
            rstsrc_biv = 0;
            softwareVersion = 0;
            softwareVersionBIV = 0;
            hardwareVersion = 0;
            hardwareVersionBIV = 0;
            tempInitFlag = new bool[32];
            tempStatusFlag = new bool[32];
            temperature = new float[32];
            factoryID = 0;
            dallasID = new byte[32][];
            countPoints = 0;
            locatePoints = Single.NaN;
            // Set to the top of the ushort range, unlike the other numeric fields, which start at
            // 0.
            pollPeriod = UInt16.MaxValue;
            display_parametr1 = 0;
            display_parametr2 = 0;
            display_parametr3 = 0;

            // Initializes all 32 slots. Each slot's temperature is NaN, its flags are false and
            // its Dallas ID is a fresh zeroed 8-byte array.
            for (int i = 0; i < 32; i++)
            {
                tempInitFlag[i] = false;
                tempStatusFlag[i] = false;
                temperature[i] = Single.NaN;
                dallasID[i] = new byte[8];
            }
        }

        /// <summary>
        /// Copies every property from dataSrc into dataDest. Both arguments must be non-null. Value
        /// fields are copied, but the four arrays are assigned by reference, so afterwards writing
        /// an element through either instance changes both. Only HartData gets a separate object.
        /// </summary>
        public static void Clone(DataPTM dataSrc, DataPTM dataDest)
        {
            // A new HartDataClass is filled here and assigned below, so dataDest never shares
            // dataSrc's HartData instance.
            HartDataClass newHartData = new HartDataClass();
            HartDataClass.Clone(dataSrc.hartData, newHartData);

            dataDest.AvrgTemp = dataSrc.AvrgTemp;
            dataDest.BaudRate = dataSrc.BaudRate;
            dataDest.CountPoints = dataSrc.CountPoints;
            // This assignment shares the outer array and its 8-byte rows with dataSrc. Temperature
            // and both flag arrays below are shared the same way.
            dataDest.DallasID = dataSrc.DallasID;
            dataDest.DallasRibbonID = dataSrc.DallasRibbonID;
            dataDest.Display_parametr1 = dataSrc.Display_parametr1;
            dataDest.Display_parametr2 = dataSrc.Display_parametr2;
            dataDest.Display_parametr3 = dataSrc.Display_parametr3;
            dataDest.ExpromFlags = dataSrc.ExpromFlags;
            dataDest.ExpromRegistr = dataSrc.ExpromRegistr;
            dataDest.FactoryID = dataSrc.FactoryID;
            dataDest.FoundPTMbyBIV = dataSrc.FoundPTMbyBIV;
            dataDest.HardwareVersion = dataSrc.HardwareVersion;
            dataDest.HardwareVersionBIV = dataSrc.HardwareVersionBIV;
            dataDest.HartData = newHartData;
            dataDest.LocatePoints = dataSrc.LocatePoints;
            dataDest.Parity = dataSrc.Parity;
            dataDest.PollPeriod = dataSrc.PollPeriod;
            dataDest.RadioMode = dataSrc.RadioMode;
            dataDest.RSTSRC = dataSrc.RSTSRC;
            dataDest.RSTSRC_BIV = dataSrc.RSTSRC_BIV;
            dataDest.SensorMode = dataSrc.SensorMode;
            dataDest.SlaveID = dataSrc.SlaveID;
            dataDest.SoftwareVersion = dataSrc.SoftwareVersion;
            dataDest.SoftwareVersionBIV = dataSrc.SoftwareVersionBIV;
            dataDest.StatusRegistrBIV = dataSrc.StatusRegistrBIV;
            dataDest.StopBit = dataSrc.StopBit;
            dataDest.Temperature = dataSrc.Temperature;
            dataDest.TempInitFlags = dataSrc.TempInitFlags;
            dataDest.TempStatusFlags = dataSrc.TempStatusFlags;
        }

        /// <summary>
        /// Maps a one-byte code to display text. Code 0 means none is selected, codes 1 to 32
        /// select Temperature[code - 1], code 33 selects AvrgTemp and anything higher gives the
        /// error text. For example, code 5 reads Temperature[4].
        /// </summary>
        public string GetTempByVarCode(byte varCode)
        {
            // byte cannot be negative, so this check plus the 0 and 33 checks cover every value
            // outside 1 to 32.
            if(varCode > 33)
                return "Ошибка";

            if (varCode == 0)
                return "Не выбрана";

            if (varCode == 33)
                return this.AvrgTemp.ToString("#.00") + " °С";

            // The "#.00" format always prints two decimals but drops a leading zero: 21.456
            // becomes "21.46" and 0.5 becomes ".50". An unset NaN slot prints the culture's NaN
            // symbol followed by the unit.
            return this.Temperature[varCode - 1].ToString("#.00") + " °С";
        }
    }
}
