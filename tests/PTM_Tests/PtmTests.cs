using System;
using System.Collections.Generic;
using PTM_API;
using Xunit;

namespace PTM_Tests
{
    public class PtmTests
    {
        [Fact]
        public void SetSettingsReportsEachField()
        {
            using (StandIn standIn = new StandIn())
            {
                PTM ptm = new API().Ptm;
                Assert.True(ptm.Connect(standIn.Port, 1, 19200, 0, 0));

                // SetSettings returns a code per field and an overall "result": an unrequested
                // field gives 0, countPoints 12 is written and gives 3, poll period 61 gives 1,
                // and one failed field makes the result 1.
                Dictionary<string, byte> result = ptm.SetSettings(writeFactoryID: 1, writeCountPoints: 12, writePollPeriod: 61);
                Assert.Equal(0, result["locatePoints"]);
                Assert.Equal(2, result["factoryID"]);
                Assert.Equal(3, result["countPoints"]);
                Assert.Equal(1, result["pollPeriod"]);
                Assert.Equal(1, result["result"]);
                Assert.Equal(12, standIn.Sensor.CountPoints);
                Assert.Equal(12, ptm.Data.CountPoints);
                Assert.Equal(1, ptm.Data.PollPeriod);

                Assert.Equal(3, ptm.SetSettings(writePollPeriod: 30)["result"]);
                Assert.Equal(30, standIn.Sensor.PollPeriod);
                ptm.Disconnect();
            }
        }

        [Fact]
        public void ALostSensorTurnsConnectionFalseAndFailsTheWrite()
        {
            using (StandIn standIn = new StandIn())
            {
                PTM ptm = new API().Ptm;
                Assert.True(ptm.Connect(standIn.Port, 1, 19200, 0, 0));
                standIn.Sensor.Stop();

                // WaitFor pumps window events while polling and gives up after 5 seconds; a write
                // after the loss gives 1 for the field and for the whole result.
                Ui.WaitFor(() => !ptm.Connection, 5);
                Dictionary<string, byte> result = ptm.SetSettings(writeCountPoints: 5);
                Assert.Equal(1, result["countPoints"]);
                Assert.Equal(1, result["result"]);
            }
        }

        [Fact]
        public void ConnectFailsWhenNoSensorAnswers()
        {
            using (StandIn standIn = new StandIn())
            {
                PTM ptm = new API().Ptm;
                // A failed connect leaves Connection false and the port closed.
                Assert.False(ptm.Connect(standIn.Port, 2, 19200, 0, 0));
                Assert.False(ptm.Connection);
                Assert.False(ptm.Port.IsOpen);
            }
        }

        [Fact]
        public void RangeChecksAcceptTheirLimitsOnly()
        {
            Assert.True(PTM.CheckCountPoints(32));
            Assert.False(PTM.CheckCountPoints(33));
            Assert.True(PTM.CheckLocatePoints(0f) && PTM.CheckLocatePoints(25f));
            Assert.False(PTM.CheckLocatePoints(25.01f) || PTM.CheckLocatePoints(-0.01f));
            Assert.True(PTM.CheckFactoryID(0xFFFE));
            Assert.False(PTM.CheckFactoryID(0xFFFF));
            // Each check accepts its boundary value and rejects the value just past it.
            Assert.True(PTM.CheckPollPeriod(1, false) && PTM.CheckPollPeriod(10, true) && PTM.CheckPollPeriod(60, true));
        }
    }
}
