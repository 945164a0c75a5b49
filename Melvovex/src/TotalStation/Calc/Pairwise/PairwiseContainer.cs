/*
 * Holds the backsight and Lr observations for one setup in a single list, sorted by their
 * PairwiseCount. AddMeasurement keeps at most one backsight and one Lr observation per count.
 * CanCalculate checks that the counts are consistent and run without gaps. Each Average method
 * calls CanCalculate first and returns its status unchanged if it is not Normal. Only then does it
 * reduce the list: directions are paired per count through PairwiseCalc.DirectionAngle, the
 * vertical angle comes from the Type_1r and Type_1L readings, and slope distances are averaged.
 * Every result is then rounded with RndUtil.
 */
using Melvovex.Calc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melvovex.TotalStation.Calc.Pairwise
{
    /// <summary>
    /// Direction Pairwise Calculation
    /// </summary>
    public class PairwiseContainer
    {
        /// <summary>
        /// key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Elevation
        /// </summary>
        public double Elevation { get; set; }

        /// <summary>
        /// Scale factor (correction)
        /// </summary>
        public double ScaleFactor { get; set; } = 1;

        /// <summary>
        /// Directional object list
        /// </summary>
        private List<PairwiseMeasurementBase> _list = new List<PairwiseMeasurementBase>();

        /// <summary>
        /// Add observation
        /// </summary>
        /// <param name="item">Observation</param>
        public void AddMeasurement(PairwiseMeasurementBase item)
        {
            if (item == null)
            {
                return;
            }

            // A new backsight or Lr observation replaces any earlier one of the same kind and
            // count. Observations of other kinds are appended without any replacement.
            if (item is PairwiseMeasurementBacksight)
            {
                // ToArray takes a snapshot of the matches before removing them. Removing from
                // _list while the lazy Where query is still enumerating it would throw
                // InvalidOperationException.
                foreach (var b in _list.Where(x => x is PairwiseMeasurementBacksight && x.PairwiseCount == item.PairwiseCount).ToArray())
                {
                    _list.Remove(b);
                }
            }
            else if (item is PairwiseMeasurementLr)
            {
                foreach (var l in _list.Where(x => x is PairwiseMeasurementLr && x.PairwiseCount == item.PairwiseCount).ToArray())
                {
                    _list.Remove(l);
                }
            }

            _list.Add(item);
        }

        /// <summary>
        /// Remove observation
        /// </summary>
        /// <param name="item">Observation</param>
        public void RemoveMeasurement(PairwiseMeasurementBase item)
        {
            if (item == null)
            {
                return;
            }

            // List.Remove drops the first element it finds equal to item; if there is none,
            // nothing changes.
            _list.Remove(item);
        }

        /// <summary>
        /// Delete all observations
        /// </summary>
        public void ClearMeasurement()
        {
            _list.Clear();
        }

        /// <summary>
        /// Acquire medium distance observation
        /// </summary>
        /// <param name="count">Pairwise type</param>
        /// <returns>Distance between turning points</returns>
        public IEnumerable<PairwiseMeasurementLr> Get1rMeasurements(PairwiseCount count)
        {
            // The query is lazy, so enumerating it later reflects additions and removals made
            // after this call.
            return _list.Where(x => x is PairwiseMeasurementLr && x.PairwiseCount == count).Select(x => (PairwiseMeasurementLr)x);
        }

        /// <summary>
        /// Obtaining reflection points
        /// </summary>
        /// <param name="count">Pairwise type</param>
        /// <returns>Reflection</returns>
        public IEnumerable<PairwiseMeasurementBacksight> GetBacksightMeasurements(PairwiseCount count)
        {
            return _list.Where(x => x is PairwiseMeasurementBacksight && x.PairwiseCount == count).Select(x => (PairwiseMeasurementBacksight)x);
        }

        /// <summary>
        /// Check whether we can
        /// </summary>
        /// <returns></returns>
        public PairwiseStatus CanCalculate()
        {
            // refs and lrs are lazy queries, so every Count and FirstOrDefault call below runs the
            // filter again over _list. An Lr observation is counted only if its Va passes IsValid
            // and its count is no higher than Type_1L.
            var refs = _list.Where(x => x is PairwiseMeasurementBacksight);
            var lrs = _list.Where(x => x is PairwiseMeasurementLr && x.Va.IsValid() && x.PairwiseCount <= PairwiseCount.Type_1L);
            // Having more qualifying Lr observations than backsights gives Error2. An odd Lr count
            // above 1 also gives Error2, while a single Lr observation is allowed.
            if (refs.Count() < lrs.Count())
            {
                return PairwiseStatus.Error2;
            }

            if (lrs.Count() % 2 == 1 && lrs.Count() > 1)
            {
                return PairwiseStatus.Error2;
            }

            // With n backsights, the counts 0 to n-1 must each be present, so the counts have to
            // run from 0 without gaps. Example: backsights at counts 0 and 2 lack count 1 and give
            // Error3.
            for (var i = 0; i < refs.Count(); i++)
            {
                if (refs.FirstOrDefault(x => (int)x.PairwiseCount == i) == null)
                {
                    return PairwiseStatus.Error3;
                }
            }

            // The same rule applies to the qualifying Lr observations, and a gap gives Error4.
            for (var i = 0; i < lrs.Count(); i++)
            {
                if (lrs.FirstOrDefault(x => (int)x.PairwiseCount == i) == null)
                {
                    return PairwiseStatus.Error4;
                }
            }

            return PairwiseStatus.Normal;
        }

        /// <summary>
        /// Directional average
        /// </summary>
        /// <param name="aveHa">Directional average</param>
        /// <returns></returns>
        public PairwiseStatus AverageHa(out double aveHa)
        {
            aveHa = double.NaN;
            var ret = CanCalculate();
            if (ret != PairwiseStatus.Normal)
            {
                return ret;
            }

            var list = new List<double>();

            // Every count up to Type_3L is tried, pairing the first backsight with the first Lr
            // observation of that count. A count that lacks either one adds nothing.
            for (var i = 0; i <= (int)PairwiseCount.Type_3L; i++)
            {
                var backs = _list.FirstOrDefault(x => x is PairwiseMeasurementBacksight && (int)x.PairwiseCount == i);
                var lr = _list.FirstOrDefault(x => x is PairwiseMeasurementLr && (int)x.PairwiseCount == i);
                if (backs != null && lr != null)
                {
                    // The first direction found gets NaN as its reference and is left unwrapped.
                    // Each later direction is moved to within π of list[0], so that the mean does
                    // not straddle the 0/2π seam. Example: 6.2 and 0.05 become 6.2 and 6.333, with
                    // mean 6.267 rather than 3.125.
                    list.Add(PairwiseCalc.DirectionAngle(lr.Ha, backs.Ha, i <= 0 ? double.NaN : list[0]));
                }
            }
            if (list.Count == 0)
            {
                return PairwiseStatus.Error2;
            }

            // The mean is normalized, rounded at Digit.D0, and normalized again, so that a value
            // moved by rounding is brought back into Normalize's range.
            aveHa = RndUtil.Angle(AngUtil.Normalize(list.Average()), Digit.D0, Rounding.FDFU);
            aveHa = AngUtil.Normalize(aveHa);
            return PairwiseStatus.Normal;
        }

        /// <summary>
        /// Vertical angle average
        /// </summary>
        /// <param name="aveVa">Vertical angle average</param>
        /// <returns></returns>
        public PairwiseStatus AverageVa(out double aveVa)
        {
            aveVa = double.NaN;

            var ret = CanCalculate();
            if (ret != PairwiseStatus.Normal)
            {
                return ret;
            }

            // FirstOrDefault takes the first Lr observation of each count without checking its Va
            // again.
            var js1r = _list.FirstOrDefault(x => x is PairwiseMeasurementLr && x.PairwiseCount == PairwiseCount.Type_1r);
            var js1l = _list.FirstOrDefault(x => x is PairwiseMeasurementLr && x.PairwiseCount == PairwiseCount.Type_1L);
            if (js1r == null)
            {
                return PairwiseStatus.Error2;
            }

            // With only the Type_1r reading, that single Va is used. Under VerticalOffset.H0, a
            // value above π is first lowered by 2π.
            if (js1l == null)
            {
                double va1 = js1r.Va;
                if (AngUtil.VerticalOffset == VerticalOffset.H0)
                {
                    if (va1 > Math.PI)
                    {
                        va1 -= 2 * Math.PI;
                    }
                    aveVa = va1;
                }
                else
                {
                    aveVa = va1;
                }
                aveVa = AngUtil.Normalize(RndUtil.Angle(aveVa, Digit.D0, Rounding.FDFU));
                return PairwiseStatus.Normal;
            }

            var va_1 = js1r.Va;
            var va_2 = js1l.Va;

            // With both faces, va_2 is reflected before averaging: as π - va_2 under H0, otherwise
            // as 2π - va_2. Example H0: 0.1 and 3.0 give (0.1 + 0.1416) / 2 ≈ 0.1208. Otherwise:
            // 1.5 and 4.8 give (1.5 + 1.4832) / 2 ≈ 1.4916.
            if (AngUtil.VerticalOffset == VerticalOffset.H0)
            {
                if (va_1 > Math.PI)
                {
                    va_1 -= 2 * Math.PI;
                }
                aveVa = ((va_1 + (Math.PI - va_2)) / 2);
            }
            else
            {
                aveVa = ((va_1 + (2 * Math.PI - va_2)) / 2);
            }

            aveVa = AngUtil.Normalize(RndUtil.Angle(aveVa, Digit.D0, Rounding.FDFU));            return PairwiseStatus.Normal;
        }

        /// <summary>
        /// Slope distance average
        /// </summary>
        /// <param name="aveSd">Slope distance average</param>
        /// <returns></returns>
        public PairwiseStatus AverageSd(out double aveSd)
        {
            aveSd = double.NaN;
            var ret = CanCalculate();
            if (ret != PairwiseStatus.Normal)
            {
                return ret;
            }

            var sds = new List<double>();
            // Each count up to Type_1L adds one entry. It is the mean of Sd1 and Sd2 when both are
            // valid, the single valid one when only one is, or nothing when neither is.
            for (var i = 0; i <= (int)PairwiseCount.Type_1L; i++)
            {
                var js = _list.FirstOrDefault(x => x is PairwiseMeasurementLr && (int)x.PairwiseCount == i);
                if (js != null)
                {
                    var sd1 = js.Sd1;
                    var sd2 = js.Sd2;

                    if (sd1.IsValid() == false)
                    {
                        if (sd2.IsValid())
                        {
                            sds.Add(sd2);
                        }

                    }
                    else if (sd2.IsValid() == false)
                    {
                        sds.Add(sd1);
                    }
                    else
                    {
                        sds.Add((sd1 + sd2) / 2);
                    }
                }
            }

            // When no count supplied a valid distance, the result is 0 with Normal status, not NaN
            // or an error.
            if (sds.Any() == false)
            {
                aveSd = 0;
                return PairwiseStatus.Normal;
            }

            // Example: one count with Sd1 100.002 and Sd2 100.004 contributes 100.003, which is
            // then the whole average.
            aveSd = RndUtil.Distance(sds.Average(), Digit.D3, Rounding.FDFU);

            return PairwiseStatus.Normal;
        }
    }
}
