/*
 * Keeps the pass/fail state of a PTM object: four check results, each with its own timestamp, and
 * two groups of four boolean flags (Fc and Fctt). The constructor creates the PTM and calls
 * FlagsInit, which resets every result to false, every time to DateTime.MinValue and every flag to
 * false. GetFlagsFromReport later overwrites the four results and their times from a string
 * dictionary, and it leaves the Fc and Fctt flags as they are. Some setters have side effects.
 * Setting HaveFactorySettings, FinalCheck or FinalCheckAfterThermalTest stamps its time with
 * DateTime.Now. Setting FinalCheckTime or FinalCheckAfterThermalTestTime to DateTime.MinValue
 * clears the matching flag group.
 */
using System;
using System.Collections.Generic;

namespace PTM_API
{
    public class API
    {
        /// <summary>
        /// Created once in the constructor and exposed read-only through Ptm, so every caller
        /// shares the same PTM instance for the life of this object.
        /// </summary>
        private PTM ptm;
        public PTM Ptm
        {
            get
            {
                return ptm;
            }
        }

        private bool haveFactorySettings;
        public bool HaveFactorySettings
        {
            get
            {
                return haveFactorySettings;
            }
            // The setter also stamps the time with DateTime.Now, even when the value does not
            // change. To store a result with a specific time, assign HaveFactorySettingsTime after
            // this property, or the stamp overwrites it.
            set
            {
                this.haveFactorySettings = value;
                this.haveFactorySettingsTime = DateTime.Now;
            }
        }

        private DateTime haveFactorySettingsTime;
        public DateTime HaveFactorySettingsTime
        {
            get
            {
                return haveFactorySettingsTime;
            }
            set
            {
                this.haveFactorySettingsTime = value;
            }
        }

        private bool checkedPointsSequence;
        public bool CheckedPointsSequence
        {
            get
            {
                return checkedPointsSequence;
            }
            // Unlike HaveFactorySettings, this setter does not touch the timestamp, so
            // CheckedPointsSequenceTime has to be set on its own.
            set
            {
                this.checkedPointsSequence = value;
            }
        }

        private DateTime checkedPointsSequenceTime;
        public DateTime CheckedPointsSequenceTime
        {
            get
            {
                return checkedPointsSequenceTime;
            }
            set
            {
                this.checkedPointsSequenceTime = value;
            }
        }

        private bool finalCheck;
        public bool FinalCheck
        {
            get
            {
                return finalCheck;
            }
            // The setter stamps FinalCheckTime with DateTime.Now. Assigning FinalCheckTime =
            // DateTime.MinValue afterwards would also clear the four Fc flags.
            set
            {
                this.finalCheck = value;
                this.finalCheckTime = DateTime.Now;
            }
        }

        private DateTime finalCheckTime;
        public DateTime FinalCheckTime
        {
            get
            {
                return finalCheckTime;
            }
            set
            {
                this.finalCheckTime = value;

                // Resetting the time to DateTime.MinValue is treated as "no final check", so the
                // four Fc flags are cleared with it. Any other time leaves the flags unchanged.
                if (this.finalCheckTime == DateTime.MinValue)
                {
                    FcCheckFlags = false;
                    FcReloadPTM = false;
                    FcChangeSettings = false;
                    FcRestoreFactorySettings = false;
                }
            }
        }

        private bool finalCheckAfterThermalTest;
        public bool FinalCheckAfterThermalTest
        {
            get
            {
                return finalCheckAfterThermalTest;
            }
            set
            {
                this.finalCheckAfterThermalTest = value;
                this.finalCheckAfterThermalTestTime = DateTime.Now;
            }
        }

        private DateTime finalCheckAfterThermalTestTime;
        public DateTime FinalCheckAfterThermalTestTime
        {
            get
            {
                return finalCheckAfterThermalTestTime;
            }
            set
            {
                this.finalCheckAfterThermalTestTime = value;

                // Same rule as FinalCheckTime, applied to the four Fctt flags.
                if (this.finalCheckAfterThermalTestTime == DateTime.MinValue)
                {
                    FcttCheckFlags = false;
                    FcttReloadPTM = false;
                    FcttChangeSettings = false;
                    FcttRestoreFactorySettings = false;
                }
            }
        }

        private bool fcCheckFlags;
        public bool FcCheckFlags
        {
            get
            {
                return fcCheckFlags;
            }
            set
            {
                // The value is stored only when it differs from the current one. This gives the
                // same result as a plain assignment and has no other effect.
                if (value != this.fcCheckFlags)
                {
                    this.fcCheckFlags = value;
                }
            }
        }

        private bool fcReloadPTM;
        public bool FcReloadPTM
        {
            get
            {
                return fcReloadPTM;
            }
            set
            {
                if (value != this.fcReloadPTM)
                {
                    this.fcReloadPTM = value;
                }
            }
        }

        private bool fcChangeSettings;
        public bool FcChangeSettings
        {
            get
            {
                return fcChangeSettings;
            }
            set
            {
                if (value != this.fcChangeSettings)
                {
                    this.fcChangeSettings = value;
                }
            }
        }

        private bool fcRestoreFactorySettings;
        public bool FcRestoreFactorySettings
        {
            get
            {
                return fcRestoreFactorySettings;
            }
            set
            {
                if (value != this.fcRestoreFactorySettings)
                {
                    this.fcRestoreFactorySettings = value;
                }
            }
        }

        private bool fcttCheckFlags;
        public bool FcttCheckFlags
        {
            get
            {
                return fcttCheckFlags;
            }
            set
            {
                if (value != this.fcttCheckFlags)
                {
                    this.fcttCheckFlags = value;
                }
            }
        }

        private bool fcttReloadPTM;
        public bool FcttReloadPTM
        {
            get
            {
                return fcttReloadPTM;
            }
            set
            {
                if (value != this.fcttReloadPTM)
                {
                    this.fcttReloadPTM = value;
                }
            }
        }

        private bool fcttChangeSettings;
        public bool FcttChangeSettings
        {
            get
            {
                return fcttChangeSettings;
            }
            set
            {
                if (value != this.fcttChangeSettings)
                {
                    this.fcttChangeSettings = value;
                }
            }
        }

        private bool fcttRestoreFactorySettings;
        public bool FcttRestoreFactorySettings
        {
            get
            {
                return fcttRestoreFactorySettings;
            }
            set
            {
                if (value != this.fcttRestoreFactorySettings)
                {
                    this.fcttRestoreFactorySettings = value;
                }
            }
        }

        /// <summary>
        /// The PTM is built before FlagsInit runs, so a new instance starts with all results false,
        /// all times DateTime.MinValue and all flags false.
        /// </summary>
        public API()
        {
            ptm = new PTM();
            FlagsInit();
        }

        /// <summary>
        /// The four results and their times are written through fields, not properties. This keeps
        /// the setters from stamping DateTime.Now into the times that are reset here. The method
        /// can be called again later to return to the initial state.
        /// </summary>
        public void FlagsInit()
        {
            haveFactorySettings = false;
            haveFactorySettingsTime = DateTime.MinValue;

            checkedPointsSequence = false;
            checkedPointsSequenceTime = DateTime.MinValue;

            finalCheck = false;
            finalCheckTime = DateTime.MinValue;

            finalCheckAfterThermalTest = false;
            finalCheckAfterThermalTestTime = DateTime.MinValue;

            // The flag groups are reset explicitly, because writing finalCheckTime as a field
            // above does not trigger the clearing in the FinalCheckTime setter.
            FcCheckFlags = false;
            FcReloadPTM = false;
            FcChangeSettings = false;
            FcRestoreFactorySettings = false;

            FcttCheckFlags = false;
            FcttReloadPTM = false;
            FcttChangeSettings = false;
            FcttRestoreFactorySettings = false;
        }

        /// <summary>
        /// Each of the four keys must be present in report, or the indexer throws
        /// KeyNotFoundException and the results after it are left unchanged. A value containing the
        /// substring "отсутствует" resets the result to false and DateTime.MinValue. Any other
        /// value must contain " - " followed by a parseable date. The Fc and Fctt flags are never
        /// changed here.
        /// </summary>
        public void GetFlagsFromReport(Dictionary<string, string> report)
        {
            string flagInfo, dtString;
            DateTime dt;

            flagInfo = report["Инициализация заводскими параметрами"];
            if (flagInfo.IndexOf("отсутствует") != -1)
            {
                haveFactorySettings = false;
                haveFactorySettingsTime = DateTime.MinValue;
            }
            else
            {
                // The text after the first " - " and before any second one is taken as the time.
                // For example, "A - T - B" yields "T". A value without " - " throws
                // IndexOutOfRangeException.
                dtString = flagInfo.Split(new string[] { " - " }, StringSplitOptions.None)[1];
                // DateTime.Parse uses the current culture and throws FormatException if the text
                // is not a date.
                dt = DateTime.Parse(dtString);
                // The field is written directly, and the result is set afterwards through the
                // field too. Setting HaveFactorySettings through its property would replace this
                // parsed time with DateTime.Now.
                haveFactorySettingsTime = dt;
                // The time is kept whether or not the check passed. Only the presence of "успешно"
                // anywhere in the value makes the result true.
                if (flagInfo.IndexOf("успешно") != -1)
                {
                    haveFactorySettings = true;
                }
                else
                {
                    haveFactorySettings = false;
                }
            }

            flagInfo = report["Проверка последовательности измерительных элементов"];
            if (flagInfo.IndexOf("отсутствует") != -1)
            {
                // Properties are used here. Their setters have no side effects, so the outcome is
                // the same as writing the fields.
                CheckedPointsSequence = false;
                CheckedPointsSequenceTime = DateTime.MinValue;
            }
            else
            {
                dtString = flagInfo.Split(new string[] { " - " }, StringSplitOptions.None)[1];
                dt = DateTime.Parse(dtString);
                CheckedPointsSequenceTime = dt;
                if (flagInfo.IndexOf("успешно") != -1)
                {
                    CheckedPointsSequence = true;
                }
                else
                {
                    CheckedPointsSequence = false;
                }
            }

            flagInfo = report["Итоговая проверка"];
            if (flagInfo.IndexOf("отсутствует") != -1)
            {
                // The field is used so the FinalCheckTime setter does not run. As a result, the Fc
                // flags survive a report that lists the final check as "отсутствует".
                finalCheck = false;
                finalCheckTime = DateTime.MinValue;
            }
            else
            {
                dtString = flagInfo.Split(new string[] { " - " }, StringSplitOptions.None)[1];
                dt = DateTime.Parse(dtString);
                // Writing the field keeps the parsed time. The FinalCheck property would stamp
                // DateTime.Now over it.
                finalCheckTime = dt;
                if (flagInfo.IndexOf("успешно") != -1)
                {
                    finalCheck = true;
                }
                else
                {
                    finalCheck = false;
                }
            }

            flagInfo = report["Итоговая проверка после термоиспытаний"];
            if (flagInfo.IndexOf("отсутствует") != -1)
            {
                // The fields are written directly for the same reason as with the final check: the
                // Fctt flags are kept, and the parsed time is not replaced by DateTime.Now.
                finalCheckAfterThermalTest = false;
                finalCheckAfterThermalTestTime = DateTime.MinValue;
            }
            else
            {
                dtString = flagInfo.Split(new string[] { " - " }, StringSplitOptions.None)[1];
                dt = DateTime.Parse(dtString);
                finalCheckAfterThermalTestTime = dt;
                if (flagInfo.IndexOf("успешно") != -1)
                {
                    finalCheckAfterThermalTest = true;
                }
                else
                {
                    finalCheckAfterThermalTest = false;
                }
            }
        }
    }
}
