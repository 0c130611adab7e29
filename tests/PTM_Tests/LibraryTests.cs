/*
 * Pins library behaviour that needs no sensor: how API turns a step report into flags and times
 * and clears sub-flags, how DataPTM formats temperatures and copies itself, and how HartDataClass
 * turns codes into text. The constructor sets ru-RU for each test, so dates parse day-first and
 * numbers print with a decimal comma.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using PTM_API;
using Xunit;

namespace PTM_Tests
{
    public class LibraryTests
    {
        public LibraryTests()
        {
            // xUnit makes a new instance per test, so this runs before every test; expected
            // strings such as "21,50" below depend on it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        }

        [Fact]
        public void GetFlagsFromReportReadsPresentFailedAndAbsentSteps()
        {
            API api = new API();
            api.FcCheckFlags = true;
            // Success and error both keep the time after the dash, as true and false; text after a
            // further dash, as in the last entry, does not stop the time from being read.
            api.GetFlagsFromReport(new Dictionary<string, string>
            {
                { "Инициализация заводскими параметрами", "Выполнено успешно - 01.02.2026 10:20:30" },
                { "Проверка последовательности измерительных элементов", "Ошибка - 02.02.2026 11:00:00" },
                { "Итоговая проверка", "отсутствует" },
                { "Итоговая проверка после термоиспытаний", "Выполнено успешно - 03.02.2026 12:00:00 - смена 2" },
            });

            Assert.True(api.HaveFactorySettings);
            Assert.Equal(new DateTime(2026, 2, 1, 10, 20, 30), api.HaveFactorySettingsTime);
            Assert.False(api.CheckedPointsSequence);
            Assert.Equal(new DateTime(2026, 2, 2, 11, 0, 0), api.CheckedPointsSequenceTime);
            Assert.False(api.FinalCheck);
            // An absent step gives false and DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, api.FinalCheckTime);
            // An absent step keeps its sub-flags.
            Assert.True(api.FcCheckFlags);
            Assert.True(api.FinalCheckAfterThermalTest);
            Assert.Equal(new DateTime(2026, 2, 3, 12, 0, 0), api.FinalCheckAfterThermalTestTime);
        }

        [Fact]
        public void ResettingACheckTimeClearsItsSubFlags()
        {
            API api = new API();
            api.FcCheckFlags = api.FcReloadPTM = api.FcChangeSettings = api.FcRestoreFactorySettings = true;
            api.FcttCheckFlags = api.FcttReloadPTM = api.FcttChangeSettings = api.FcttRestoreFactorySettings = true;

            api.FinalCheckTime = DateTime.Now;
            Assert.True(api.FcCheckFlags);

            // A real time leaves the sub-flags set; only DateTime.MinValue clears them, for both
            // checks alike.
            api.FinalCheckTime = DateTime.MinValue;
            api.FinalCheckAfterThermalTestTime = DateTime.MinValue;
            Assert.False(api.FcCheckFlags || api.FcReloadPTM || api.FcChangeSettings || api.FcRestoreFactorySettings);
            Assert.False(api.FcttCheckFlags || api.FcttReloadPTM || api.FcttChangeSettings || api.FcttRestoreFactorySettings);
        }

        [Fact]
        public void GetTempByVarCodeSelectsNothingAPointTheAverageOrAnError()
        {
            DataPTM data = new DataPTM();
            data.Temperature[4] = 21.5f;
            data.AvrgTemp = 0.5f;

            Assert.Equal("Не выбрана", data.GetTempByVarCode(0));
            // Codes 1 to 32 pick a point one-based: code 5 reads Temperature[4], 21.5, shown with
            // two decimals.
            Assert.Equal("21,50 °С", data.GetTempByVarCode(5));
            // Code 33 picks AvrgTemp, and 0.5 is shown as ",50 °С", without a leading zero.
            Assert.Equal(",50 °С", data.GetTempByVarCode(33));
            Assert.Equal("Ошибка", data.GetTempByVarCode(34));
        }

        [Fact]
        public void CloneSharesThePointArraysAndCopiesTheHartData()
        {
            DataPTM source = new DataPTM();
            source.FactoryID = 7;
            source.HartData.Tag = "TAG";
            DataPTM copy = new DataPTM();

            // Point arrays are shared by reference, so the later Temperature write shows in copy,
            // while HartData is copied, so the later tag change does not.
            DataPTM.Clone(source, copy);
            source.Temperature[0] = 30f;
            source.HartData.Tag = "NEW";

            Assert.Equal(7, copy.FactoryID);
            Assert.Equal(30f, copy.Temperature[0]);
            Assert.Same(source.TempStatusFlags, copy.TempStatusFlags);
            Assert.Equal("TAG", copy.HartData.Tag);
        }

        [Fact]
        public void HartTextsFollowTheirCodesAndTheFixedCurrentBit()
        {
            HartDataClass hart = new HartDataClass();
            hart.DACActionError = 0;
            hart.DACActionUpperLimit = 2;
            hart.DACActionLowerLimit = 3;
            Assert.Equal("Фиксированный", hart.DACActionErrorString);
            Assert.Equal("22.8мА", hart.DACActionUpperLimitString);
            Assert.Equal("Ошибка", hart.DACActionLowerLimitString);

            hart.FixCurrentLoop = 4f;
            // Before DeviceStatus is set the fixed current reads as not set; after 0x0C, the value
            // 4 is shown with three decimals as "4,000".
            Assert.Equal("не установлен", hart.FixCurrentLoopString);
            hart.DeviceStatus = 0x0C;
            Assert.Equal("4,000", hart.FixCurrentLoopString);
        }
    }
}
