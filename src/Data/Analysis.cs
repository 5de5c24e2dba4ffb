/*
 * Summarises one time window of a logged mission. Calculate keeps the readings whose time falls
 * between begin and end, counting both ends. From them it takes the minimum, maximum, mean and
 * mean kinetic temperature, and sets Status by the mission's limits. For the two logger types
 * checked here, the second channel gets the same statistics in the fields ending in 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using StickLogPro;

namespace Data
{
    /// <summary>
    /// Statistics, mean kinetic temperature and status of a mission over a part of it.
    /// </summary>
    public class Analysis
    {
        public string Status;
        public Point Min, Max, Min2, Max2;
        public double Avg, Avg2, MKT;

        private DateTime begin, end;
        private ResourceManager locRM;

        public Analysis(string status, DateTime begin, DateTime end, ResourceManager locRM)
        {
            Status = status;
            this.begin = begin;
            this.end = end;
            this.locRM = locRM;
            // All four extremes start as one shared Point at begin with value 0, so a window
            // without data still has something to show. Calculate replaces Min and Max only when
            // readings fall in range, and Min2 and Max2 only when second-channel readings do.
            Min = Max = Min2 = Max2 = new Point(begin, 0);
        }

        /// <summary>
        /// Computes over the readings from begin to end; false when none falls there.
        /// </summary>
        public bool Calculate(LOG mission)
        {
            // An empty window returns false before any field changes, so Status stays as passed in
            // and Avg, Avg2 and MKT stay 0.
            List<Point> range = InRange(mission.ACQ);
            if (range.Count == 0) return false;

            // OrderBy is stable, so on a tie the earliest matching reading in ACQ wins: for values
            // 3, 1, 1 the first 1 becomes Min.
            Min = range.OrderBy(p => p.Value).First();
            Max = range.OrderByDescending(p => p.Value).First();
            Avg = range.Average(p => p.Value);
            MKT = new LOG.MKTC(mission.ActivationEnergy * 1000).Calculate(range);
            Status = Evaluate(mission, range, MKT);

            // If ACQ2 has no reading in the window, the second-channel fields keep their starting
            // values while Calculate still returns true.
            if (mission.UnitType == LOG.LoggerType.TEMPSTICK2 || mission.UnitType == LOG.LoggerType.HUMISTICK)
            {
                List<Point> range2 = InRange(mission.ACQ2);
                if (range2.Count > 0)
                {
                    Min2 = range2.OrderBy(p => p.Value).First();
                    Max2 = range2.OrderByDescending(p => p.Value).First();
                    Avg2 = range2.Average(p => p.Value);
                    // As LOG.GetData, the second probe of a TEMPSTICK2 gives the status.
                    if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
                        Status = Evaluate(mission, range2, new LOG.MKTC(mission.ActivationEnergy * 1000).Calculate(range2));
                }
            }
            return true;
        }

        private List<Point> InRange(Point[] data)
        {
            // A null array is treated as no readings, so for ACQ Calculate returns false.
            if (data == null) return new List<Point>();
            // For a window 10:00 to 11:00, a reading stamped exactly 11:00 is kept and one at
            // 11:00:01 is not.
            return data.Where(p => p != null && p.When >= begin && p.When <= end).ToList();
        }

        // The same rules as LOG.GetData.
        private string Evaluate(LOG mission, List<Point> data, double mkt)
        {
            // Comparisons are strict, so a value equal to a limit is not a breach.
            bool hi = data.Any(p => p.Value > mission.AbsoluteMaximum);
            bool ho = data.Any(p => p.Value < mission.AbsoluteMinimum);
            string status = locRM.GetString("strStatusOK");
            // A NaN MKT is never compared, so the status stays OK unless a limit is crossed.
            if (!Double.IsNaN(mkt) && (mkt > mission.THTHRESH || mkt < mission.TLTHRESH)) status = locRM.GetString("strStatusMKT");
            // Limit breaches override the MKT result: with limits 2 to 8, readings 1 and 9 give
            // OutRange whatever the MKT is.
            if (hi && ho) status = locRM.GetString("strStatusOutRange");
            else if (ho) status = locRM.GetString("strStatusBelowAbsMin");
            else if (hi) status = locRM.GetString("strStatusOverAbsMax");
            return status;
        }
    }
}
