/*
 * Holds one device's HART readings and settings as mutable fields behind pass-through properties,
 * plus a few read-only text properties derived from them. The constructor fills in defaults: most
 * floats start at -1000, loop current and percent at -1, strings empty, the date at
 * DateTime.MinValue, and both arrays zero-filled. DeviceStatus bit 0x08 controls the fixed-current
 * text, and the three DAC action bytes share one code-to-text mapping. Clone copies most fields
 * onto an existing instance, but the destination keeps its own status byte and long ID. No setter
 * validates or copies its value.
 */
using System;

namespace PTM_API
{
    /// <summary>
    /// HART values of the sensor. The constructor sets defaults that stay in place until values are
    /// assigned.
    /// </summary>
    public class HartDataClass
    {
        /// <summary>
        /// Not set by the constructor, so it starts at 0: a new object reports IsFixedCurrentLoop
        /// as false and FixCurrentLoopString returns the not-set text until a status with bit 0x08
        /// is assigned.
        /// </summary>
        private byte deviceStatus;
        public byte DeviceStatus
        {
            get
            {
                return this.deviceStatus;
            }
            set
            {
                this.deviceStatus = value;
            }
        }

        /// <summary>
        /// The getter returns this array itself, not a copy, so writing into the returned array
        /// changes this object. The setter keeps whatever reference it gets, including null or an
        /// array of another length than the constructor's 5.
        /// </summary>
        private byte[] longSlaveID;
        public byte[] LongSlaveID
        {
            get
            {
                return this.longSlaveID;
            }
            set
            {
                this.longSlaveID = value;
            }
        }

        private byte variablesUnit;
        public byte VariablesUnit
        {
            get
            {
                return this.variablesUnit;
            }
            set
            {
                this.variablesUnit = value;
            }
        }

        /// <summary>
        /// Starts at -1, not -1000 like the process variables, so the two default markers differ
        /// between fields.
        /// </summary>
        private float primaryVarLoop;
        public float PrimaryVarLoop
        {
            get
            {
                return this.primaryVarLoop;
            }
            set
            {
                this.primaryVarLoop = value;
            }
        }

        private float primaryPercent;
        public float PrimaryPercent
        {
            get
            {
                return this.primaryPercent;
            }
            set
            {
                this.primaryPercent = value;
            }
        }

        private float primaryVar;
        public float PrimaryVar
        {
            get
            {
                return this.primaryVar;
            }
            set
            {
                this.primaryVar = value;
            }
        }

        private float secondaryVar;
        public float SecondaryVar
        {
            get
            {
                return this.secondaryVar;
            }
            set
            {
                this.secondaryVar = value;
            }
        }

        private float tertiaryVar;
        public float TertiaryVar
        {
            get
            {
                return this.tertiaryVar;
            }
            set
            {
                this.tertiaryVar = value;
            }
        }

        private float quaternaryVar;
        /// <summary>
        /// The property name is spelled QuarternaryVar while the field is quaternaryVar; code
        /// outside this class must use the property spelling.
        /// </summary>
        public float QuarternaryVar
        {
            get
            {
                return this.quaternaryVar;
            }
            set
            {
                this.quaternaryVar = value;
            }
        }

        private string message;
        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        private string tag;
        public string Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        private string descriptor;
        public string Descriptor
        {
            get
            {
                return this.descriptor;
            }
            set
            {
                this.descriptor = value;
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue rather than to the current date, so an unassigned date is
        /// easy to tell apart from a real one.
        /// </summary>
        private DateTime date;
        public DateTime Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        private float lowerTransducerLimit;
        public float LowerTransducerLimit
        {
            get
            {
                return this.lowerTransducerLimit;
            }
            set
            {
                this.lowerTransducerLimit = value;
            }
        }

        private float upperTransducerLimit;
        public float UpperTransducerLimit
        {
            get
            {
                return this.upperTransducerLimit;
            }
            set
            {
                this.upperTransducerLimit = value;
            }
        }

        private float minimumSpan;
        public float MinimumSpan
        {
            get
            {
                return this.minimumSpan;
            }
            set
            {
                this.minimumSpan = value;
            }
        }

        private float fixCurrentLoop;
        public float FixCurrentLoop
        {
            get
            {
                return this.fixCurrentLoop;
            }
            set
            {
                this.fixCurrentLoop = value;
            }
        }

        /// <summary>
        /// True when bit 3 (0x08) of DeviceStatus is set. For example, 0x0C gives true and 0x04
        /// gives false.
        /// </summary>
        public bool IsFixedCurrentLoop
        {
            get
            {
                if ((deviceStatus & 0x08) == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Shows fixCurrentLoop only while the fixed-current bit is set, so a stale value is hidden
        /// once the bit clears.
        /// </summary>
        public string FixCurrentLoopString
        {
            get
            {
                if (this.IsFixedCurrentLoop == true)
                {
                    // Three decimals with no leading zero, so 4.0 becomes "4.000" and 0.25 becomes
                    // ".250".
                    return this.fixCurrentLoop.ToString("#.000");
                }
                else
                {
                    // Returned whenever bit 0x08 is clear, even if fixCurrentLoop holds a nonzero
                    // value from an earlier assignment.
                    return "не установлен";
                }
            }
        }

        private float tempUpperLimit;
        public float TempUpperLimit
        {
            get
            {
                return this.tempUpperLimit;
            }
            set
            {
                this.tempUpperLimit = value;
            }
        }

        private float tempLowerLimit;
        public float TempLowerLimit
        {
            get
            {
                return this.tempLowerLimit;
            }
            set
            {
                this.tempLowerLimit = value;
            }
        }

        private bool flagConfig;
        public bool FlagConfig
        {
            get
            {
                return this.flagConfig;
            }
            set
            {
                this.flagConfig = value;
            }
        }

        /// <summary>
        /// Like LongSlaveID, the getter hands out the internal array, and Clone makes two objects
        /// point at the same one.
        /// </summary>
        private byte[] varsCode;
        public byte[] VarsCode
        {
            get
            {
                return this.varsCode;
            }
            set
            {
                this.varsCode = value;
            }
        }

        private byte countPreambuls;
        public byte CountPreambuls
        {
            get
            {
                return this.countPreambuls;
            }
            set
            {
                this.countPreambuls = value;
            }
        }

        /// <summary>
        /// Raw DAC action code; its text form comes from DACTextStatus through
        /// DACActionErrorString.
        /// </summary>
        private byte DACactionError;
        public byte DACActionError
        {
            get
            {
                return this.DACactionError;
            }
            set
            {
                this.DACactionError = value;
            }
        }

        /// <summary>
        /// Computed on every read from the current byte, so it follows later assignments to
        /// DACActionError without any extra update.
        /// </summary>
        public string DACActionErrorString
        {
            get
            {
                return DACTextStatus(this.DACactionError);
            }
        }

        private byte DACactionUpperLimit;
        public byte DACActionUpperLimit
        {
            get
            {
                return this.DACactionUpperLimit;
            }
            set
            {
                this.DACactionUpperLimit = value;
            }
        }

        public string DACActionUpperLimitString
        {
            get
            {
                return DACTextStatus(this.DACactionUpperLimit);
            }
        }

        private byte DACactionLowerLimit;
        public byte DACActionLowerLimit
        {
            get
            {
                return this.DACactionLowerLimit;
            }
            set
            {
                this.DACactionLowerLimit = value;
            }
        }

        public string DACActionLowerLimitString
        {
            get
            {
                return DACTextStatus(this.DACactionLowerLimit);
            }
        }

        /// <summary>
        /// Maps 0, 1 and 2 to text. Any other code, including a value not yet set, returns
        /// "Ошибка".
        /// </summary>
        private string DACTextStatus(byte status)
        {
            // The codes are tested in order 0, 1, 2. Because the constructor sets all three DAC
            // action bytes to 0, a new object reads "Фиксированный" from each of the three string
            // properties. A code of 3 or more reaches the last branch.
            if (status == 0x00)
            {
                return "Фиксированный";
            }
            else if (status == 0x01)
            {
                return "3.6мА";
            }
            else if (status == 0x02)
            {
                return "22.8мА";
            }
            else
            {
                return "Ошибка";
            }
        }

        /// <summary>
        /// LongSlaveID has 5 bytes and VarsCode has 4 entries. Each VarsCode entry is a code in the
        /// range that DataPTM.GetTempByVarCode accepts (0..33).
        /// </summary>
        public HartDataClass()
        {
            // A fresh zeroed array per instance, so objects built here never share ID storage.
            // Clone also leaves the destination's array in place.
            longSlaveID = new byte[5];

            variablesUnit = 0x00;
            primaryVarLoop = -1;
            primaryPercent = -1f;
            // The four process variables and the transducer, span and temperature limits all start
            // at -1000, and that value remains until a setter or Clone replaces it.
            primaryVar = -1000;
            secondaryVar = -1000;
            tertiaryVar = -1000;
            quaternaryVar = -1000;
            message = "";
            tag = "";
            descriptor = "";
            // DateTime is a value type, so assigning MinValue here and copying it in Clone never
            // shares state between objects.
            date = DateTime.MinValue;
            lowerTransducerLimit = -1000;
            upperTransducerLimit = -1000;
            minimumSpan = -1000;
            // Zero here, unlike the -1000 used for the other float settings. With status bit 0x08
            // set and this still 0, FixCurrentLoopString formats 0 with "#.000" and gives ".000".
            fixCurrentLoop = 0;
            tempUpperLimit = -1000;
            tempLowerLimit = -1000;
            flagConfig = false;
            varsCode = new byte[4];
            // Starts at 5 rather than 0, unlike the other counters.
            countPreambuls = 5;
            // All three DAC action codes start at 0, which DACTextStatus maps to its first,
            // non-error text.
            DACactionError = 0;
            DACactionUpperLimit = 0;
            DACactionLowerLimit = 0;
        }

        /// <summary>
        /// Copies fields into an existing object. deviceStatus and longSlaveID are not copied, so
        /// the copy keeps its own (for example IsFixedCurrentLoop reads the destination's status).
        /// varsCode is assigned by reference and shared.
        /// </summary>
        public static void Clone(HartDataClass dataSrc, HartDataClass dataDest)
        {
            // Writes straight to the destination's private fields, so no setter runs. A null
            // dataSrc or dataDest throws NullReferenceException at this first access, and a
            // destination that is not yet built cannot be filled; the caller must construct it
            // first.
            dataDest.variablesUnit = dataSrc.variablesUnit;
            dataDest.primaryVarLoop = dataSrc.primaryVarLoop;
            dataDest.primaryPercent = dataSrc.primaryPercent;
            dataDest.primaryVar = dataSrc.primaryVar;
            dataDest.secondaryVar = dataSrc.secondaryVar;
            dataDest.tertiaryVar = dataSrc.tertiaryVar;
            dataDest.quaternaryVar = dataSrc.quaternaryVar;
            dataDest.message = dataSrc.message;
            dataDest.tag = dataSrc.tag;
            dataDest.descriptor = dataSrc.descriptor;
            dataDest.date = dataSrc.date;
            dataDest.lowerTransducerLimit = dataSrc.lowerTransducerLimit;
            dataDest.upperTransducerLimit = dataSrc.upperTransducerLimit;
            dataDest.minimumSpan = dataSrc.minimumSpan;
            dataDest.fixCurrentLoop = dataSrc.fixCurrentLoop;
            dataDest.tempUpperLimit = dataSrc.tempUpperLimit;
            dataDest.tempLowerLimit = dataSrc.tempLowerLimit;
            dataDest.flagConfig = dataSrc.flagConfig;
            // After this assignment both objects hold the same array, so a later write into
            // VarsCode through either object shows up in the other. A separate copy would need a
            // new array.
            dataDest.varsCode = dataSrc.varsCode;
            dataDest.countPreambuls = dataSrc.countPreambuls;
            dataDest.DACactionError = dataSrc.DACactionError;
            dataDest.DACactionUpperLimit = dataSrc.DACactionUpperLimit;
            dataDest.DACactionLowerLimit = dataSrc.DACactionLowerLimit;
        }
    }
}
