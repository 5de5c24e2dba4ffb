/*
 * Checks how LOG missions are analysed and stored. Mission builds a log with readings ten minutes
 * apart from T0 and fixed thresholds, and Analysis.Calculate is run over a time window to get
 * minimum, maximum, average, MKT and a status string. Expected statuses come from the same
 * resource manager, so the tests pass in any UI language. Other tests save and reload missions in
 * binary form and take the MKT of readings with a gap.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using Data;
using Xunit;

namespace StickLogPro.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// Analysis gets this same manager, so the Status it returns can be compared with
        /// RM.GetString.
        /// </summary>
        static readonly ResourceManager RM = new ResourceManager("StickLogPro.Strings", typeof(LOG).Assembly);
        static readonly DateTime T0 = new DateTime(2026, 3, 1, 8, 0, 0);

        static LOG Mission(params double[] values)
        {
            LOG m = new LOG(RM);
            m.SerialNumber = "AB-12345-678";
            m.StartDelay = T0;
            m.THTHRESH = 25; m.TLTHRESH = 2;
            m.AbsoluteMaximum = 30; m.AbsoluteMinimum = 0;
            // Reading i is stamped i × 10 minutes after T0, so a window from 10·first to 10·last
            // minutes covers readings first through last, both ends included.
            m.ACQ = values.Select((v, i) => new Point(T0.AddMinutes(10 * i), v)).ToArray();
            return m;
        }

        static string StatusOver(LOG m, int first, int last)
        {
            Analysis a = new Analysis("", T0.AddMinutes(10 * first), T0.AddMinutes(10 * last), RM);
            Assert.True(a.Calculate(m));
            return a.Status;
        }

        [Fact]
        public void StatisticsAndMktOverPartOfTheMission()
        {
            // The window from minute 10 to 40 takes 10, 20, 6 and 14 and leaves out 50 and −20.
            // That gives a minimum of 6 at minute 30, a maximum of 20 and a mean of 50 / 4 = 12.5,
            // all within 2..25, so the status is OK.
            LOG m = Mission(50, 10, 20, 6, 14, -20);
            Analysis a = new Analysis("", T0.AddMinutes(10), T0.AddMinutes(40), RM);
            Assert.True(a.Calculate(m));
            Assert.Equal(6, a.Min.Value);
            Assert.Equal(T0.AddMinutes(30), a.Min.When);
            Assert.Equal(20, a.Max.Value);
            Assert.Equal(12.5, a.Avg, 9);
            Assert.Equal(new LOG.MKTC(m.ActivationEnergy * 1000).Calculate(m.ACQ.Skip(1).Take(4).ToArray()), a.MKT, 9);
            Assert.Equal(RM.GetString("strStatusOK"), a.Status);
        }

        [Fact]
        public void StatusFollowsTheRulesOfGetData()
        {
            // The limits are high 25, low 2, absolute maximum 30 and absolute minimum 0. Readings
            // 26 and 27 break only the high threshold, 31 is over the absolute maximum, and −1 is
            // under the absolute minimum. The whole run, which has both, gives the out-of-range
            // status.
            LOG m = Mission(10, 26, 27, 31, -1, 10);
            Assert.Equal(RM.GetString("strStatusMKT"), StatusOver(m, 1, 2));
            Assert.Equal(RM.GetString("strStatusOverAbsMax"), StatusOver(m, 3, 3));
            Assert.Equal(RM.GetString("strStatusBelowAbsMin"), StatusOver(m, 4, 5));
            Assert.Equal(RM.GetString("strStatusOutRange"), StatusOver(m, 0, 5));
        }

        [Fact]
        public void SecondChannelOfAHumidityStick()
        {
            LOG m = Mission(20, 21, 22);
            m.UnitType = LOG.LoggerType.HUMISTICK;
            m.ACQ2 = new[] { 40.0, 60.0, 80.0 }.Select((v, i) => new Point(T0.AddMinutes(10 * i), v)).ToArray();
            // The window from T0 to T0 + 10 minutes takes the first two readings of each channel,
            // so the second channel gives 40 and 60 with a mean of 50.
            Analysis a = new Analysis("", T0, T0.AddMinutes(10), RM);
            Assert.True(a.Calculate(m));
            Assert.Equal(40, a.Min2.Value);
            Assert.Equal(60, a.Max2.Value);
            Assert.Equal(50, a.Avg2, 9);
        }

        [Fact]
        public void RangeWithoutReadingsKeepsTheStatusPassedIn()
        {
            // A window a day after the last reading holds no readings, so Calculate returns false
            // and Status stays as it was passed in.
            Analysis a = new Analysis("before", T0.AddDays(1), T0.AddDays(2), RM);
            Assert.False(a.Calculate(Mission(10, 11)));
            Assert.Equal("before", a.Status);
        }

        [Fact]
        public void SavedMissionReadsBackWithItsReadings()
        {
            // The directory ends in a separator because the saved file's name is appended straight
            // to it. LoadB's path below shows that name: the serial without dashes, then the start
            // time as yyyyMMddHHmmss.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            LOG m = Mission(18.5, 19.25);
            Assert.True(m.SaveB(dir));
            LOG back = LOG.LoadB(dir + "AB12345678" + T0.ToString("yyyyMMddHHmmss") + ".dat", RM);
            Assert.Equal(2, back.ACQ.Length);
            Assert.Equal(19.25, back.ACQ[1].Value);
            Assert.Equal(T0.AddMinutes(10), back.ACQ[1].When);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BinaryFileReadsBackOnlyWhatTheProgramWrites()
        {
            string file = Path.GetTempFileName();
            ObjectXMLSerializer xs = new ObjectXMLSerializer();
            xs.Save(Mission(18.5), file, SerializedFormatType.Binary);
            Assert.Equal(18.5, ((LOG)xs.Load(new LOG(), file, SerializedFormatType.Binary)).ACQ[0].Value);
            xs.Save(new Version(1, 2), file, SerializedFormatType.Binary);     // the file replaced by other data
            Assert.Throws<SerializationException>(() => xs.Load(new LOG(), file, SerializedFormatType.Binary));
            File.Delete(file);
        }

        [Fact]
        public void MktOfReadingsWithAGapIsNotANumber()
        {
            // A null point among the readings makes the MKT NaN.
            Assert.True(double.IsNaN(new LOG.MKTC(83000).Calculate(new[] { new Point(T0, 20), null })));
        }
    }
}
