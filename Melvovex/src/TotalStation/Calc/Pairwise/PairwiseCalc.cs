/*
 * Stateless helpers that reduce pairwise total station readings. They form direction differences
 * and sums, the spread of two or three set values, and the difference between distance readings
 * scaled by 1000. PairwiseContainer.AverageHa calls DirectionAngle once per pair, passing the
 * first result as the reference for the later ones. The distance methods round their inputs and
 * results with RndUtil.Distance at Digit.D3 and Rounding.FDFU. They also write the rounded inputs
 * back into the array they were given.
 */
using Melvovex.Calc;
using System;

namespace Melvovex.TotalStation.Calc.Pairwise
{
    /// <summary>
    /// Pairwise Calculation
    /// </summary>
    public static class PairwiseCalc
    {
        /// <summary>
        /// Azimuth
        /// </summary>
        /// <param name="sijun_a">Direction</param>
        /// <param name="kousi_a">Reflection</param>
        /// <param name="b_hoko">Back</param>
        /// <returns>Azimuth</returns>
        public static double DirectionAngle(double sijun_a, double kousi_a, double b_hoko = 1e-37)
        {
            // The result is the plain difference of the two directions. The default b_hoko of
            // 1e-37 acts as a marker for "no reference", and NaN means the same; in either case
            // the difference is returned unwrapped.
            double result = sijun_a - kousi_a;

            if (!double.IsNaN(b_hoko) && b_hoko != 1e-37)
            {
                // Both tests use the difference taken before any change, and a value can't be both
                // above π and below -π. So at most one 2π step is applied, which brings the result
                // within π of b_hoko.
                double difference = b_hoko - result;
                if (b_hoko - result > Math.PI)
                {
                    // Example: b_hoko 6.2 and result 0.1 give a difference of 6.1, which is above
                    // π, so the result becomes 0.1 + 2π ≈ 6.383.
                    result += 2 * Math.PI;
                }

                if (difference < -Math.PI)
                {
                    result -= 2 * Math.PI;
                }
            }

            return result;
        }

        /// <summary>
        /// Inter-target angle difference
        /// </summary>
        /// <param name="sei_hoko">Magnification</param>
        /// <param name="han_hoko">Opposite direction</param>
        /// <returns>Inter-target angle difference</returns>
        public static double DirectionAngleGap(double sei_hoko, double han_hoko)
        {
            // No wrapping is applied here, unlike in DirectionAngle, so two directions on opposite
            // sides of the 0/2π seam give a gap near ±2π.
            return sei_hoko - han_hoko;
        }

        /// <summary>
        /// Observation distance difference
        /// </summary>
        /// <param name="tsuikai">Additional time</param>
        /// <param name="kakusa"></param>
        /// <returns>Observation distance difference</returns>
        public static double ObservationGap(int tsuikai, params double[] kakusa)
        {
            // When tsuikai is above 1 the result is the spread (max minus min) of the first two or
            // three values. When tsuikai is 1 or less it is the first value unchanged. Too few
            // values yield 0.
            double result = 0;
            if (tsuikai > 1)
            {
                if (kakusa.Length < 2)
                {
                    return result;
                }
                double max = kakusa[0];
                double min = kakusa[0];
                if (min > kakusa[1])
                {
                    min = kakusa[1];
                }

                if (max < kakusa[1])
                {
                    max = kakusa[1];
                }

                // Only a tsuikai of exactly 3 brings in the third value; any other tsuikai above 1
                // uses just the first two. Example: {5, 2, 7} gives 5 with tsuikai 3 and 3 with
                // tsuikai 2.
                if (tsuikai == 3)
                {
                    // With tsuikai 3 but only two values, the method returns 0 rather than the
                    // two-value spread.
                    if (kakusa.Length < 3)
                    {
                        return result;
                    }
                    if (min > kakusa[2])
                    {
                        min = kakusa[2];
                    }

                    if (max < kakusa[2])
                    {
                        max = kakusa[2];
                    }
                }

                result = max - min;
            }
            else
            {
                if (kakusa.Length < 1)
                {
                    return result;
                }
                result = kakusa[0];
            }

            return result;
        }

        /// <summary>
        /// Opposite direction angle correction
        /// </summary>
        /// <param name="sei_hoko">Magnification</param>
        /// <param name="han_hoko">Opposite direction</param>
        /// <returns>Angle of doubled direction difference</returns>
        public static double DoubleAngle(double sei_hoko, double han_hoko)
        {
            return sei_hoko + han_hoko;
        }

        /// <summary>
        /// Double angle difference
        /// </summary>
        /// <param name="tsuikai"></param>
        /// <param name="baikaku1"></param>
        /// <param name="baikaku2"></param>
        /// <param name="baikaku3"></param>
        public static void DoubleAngleGap(int tsuikai, ref double baikaku1, ref double baikaku2, ref double baikaku3)
        {
            // This overload shifts the values so that the smallest compared value becomes 0.
            // Example: 4, 6, 9 with tsuikai 3 become 0, 2, 5. A tsuikai of 1 or less leaves all
            // three untouched.
            if (tsuikai > 1)
            {
                double a, b, c;
                a = baikaku1;
                b = baikaku2;
                c = baikaku3;

                double min = a;
                if (min > b)
                {
                    min = b;
                }

                // baikaku3 takes part in finding the minimum only when tsuikai is 3, but it is
                // shifted by that minimum in every case. With tsuikai 2, the inputs 4, 6, 1 become
                // 0, 2, -3.
                if (tsuikai == 3 && min > c)
                {
                    min = c;
                }

                baikaku1 = a - min;
                baikaku2 = b - min;
                baikaku3 = c - min;
            }
        }

        /// <summary>
        /// Double angle difference
        /// </summary>
        /// <param name="tsuikai"></param>
        /// <param name="baikaku"></param>
        /// <returns></returns>
        public static double DoubleAngleGap(int tsuikai, params double[] baikaku)
        {
            // This overload follows the same rules as ObservationGap: a spread over two or three
            // values, the first value when tsuikai is 1 or less, and 0 on short input.
            double result = 0;
            if (tsuikai > 1)
            {
                if (baikaku.Length < 2)
                {
                    return result;
                }

                double max = baikaku[0];
                double min = baikaku[0];
                if (min > baikaku[1])
                {
                    min = baikaku[1];
                }

                if (max < baikaku[1])
                {
                    max = baikaku[1];
                }

                if (tsuikai == 3)
                {
                    if (baikaku.Length < 3)
                    {
                        return result;
                    }
                    if (min > baikaku[2])
                    {
                        min = baikaku[2];
                    }

                    if (max < baikaku[2])
                    {
                        max = baikaku[2];
                    }
                }

                result = max - min;
            }
            else
            {
                if (baikaku.Length < 1)
                {
                    return result;
                }

                result = baikaku[0];
            }

            return result;
        }

        /// <summary>
        /// Constant
        /// </summary>
        /// <param name="sei_v">Magnification</param>
        /// <param name="han_v">Opposite direction</param>
        /// <returns>Constant</returns>
        public static double Constant(double sei_v, double han_v)
        {
            return sei_v + han_v;
        }

        /// <summary>
        /// Constant difference
        /// </summary>
        /// <param name="max_josu">Maximum number of constants</param>
        /// <param name="min_josu">Minimum number of constants</param>
        /// <returns>Constant difference</returns>
        public static double ConstantGap(double max_josu, double min_josu)
        {
            return max_josu - min_josu;
        }

        /// <summary>
        /// Observation distance difference
        /// </summary>
        /// <param name="set_su"></param>
        /// <param name="kyori"></param>
        /// <returns>Observation distance difference</returns>
        public static long DistanceGap(int set_su, params double[] kyori)
        {
            // The result is 0 when set_su is 0 or less, or when there are too few values (2 for
            // one set, 4 otherwise).
            long result = 0;
            if (set_su > 0)
            {
                if (set_su == 1)
                {
                    if (kyori.Length < 2)
                    {
                        return result;
                    }

                    // The rounded values are stored back into kyori. Because params passes a
                    // caller's array itself, a caller that supplies an array sees the rounded
                    // readings after the call.
                    kyori[0] = RndUtil.Distance(kyori[0], Digit.D3, Rounding.FDFU);
                    kyori[1] = RndUtil.Distance(kyori[1], Digit.D3, Rounding.FDFU);

                    // The difference is scaled by 1000, rounded again, and then truncated by the
                    // cast to long. Example: 100.123 and 100.120 give about 3.
                    result = (long)RndUtil.Distance(Math.Abs(kyori[0] - kyori[1]) * 1000, Digit.D3, Rounding.FDFU);
                }
                else
                {
                    if (kyori.Length < 4)
                    {
                        return result;
                    }

                    kyori[0] = RndUtil.Distance(kyori[0], Digit.D3, Rounding.FDFU);
                    kyori[1] = RndUtil.Distance(kyori[1], Digit.D3, Rounding.FDFU);
                    kyori[2] = RndUtil.Distance(kyori[2], Digit.D3, Rounding.FDFU);
                    kyori[3] = RndUtil.Distance(kyori[3], Digit.D3, Rounding.FDFU);

                    // As the comparisons are written, max ends up holding the smallest reading and
                    // min the largest, so min - max is the non-negative spread of all four.
                    // Example: 10.002, 10.005, 10.001 and 10.004 give a spread of 0.004, about 4
                    // after scaling.
                    double max = kyori[0];
                    double min = kyori[0];
                    if (max > kyori[1])
                    {
                        max = kyori[1];
                    }

                    if (min < kyori[1])
                    {
                        min = kyori[1];
                    }

                    if (max > kyori[2])
                    {
                        max = kyori[2];
                    }

                    if (min < kyori[2])
                    {
                        min = kyori[2];
                    }

                    if (max > kyori[3])
                    {
                        max = kyori[3];
                    }

                    if (min < kyori[3])
                    {
                        min = kyori[3];
                    }

                    result = (long)RndUtil.Distance((min - max) * 1000, Digit.D3, Rounding.FDFU);
                }
            }

            return result;
        }

        /// <summary>
        /// Observation distance difference
        /// </summary>
        /// <param name="set_su"></param>
        /// <param name="kyori"></param>
        /// <returns>Observation distance difference</returns>
        public static long[] DistanceRange(int set_su, params double[] kyori)
        {
            // -999 marks a result that was not computed. All three stay -999 when set_su is 0 or
            // less or there are too few values. With one set, only the first is filled.
            long kyori_sa = -999;
            long yajirushi_kyori_sa = -999;
            long yajirushi_kyori_kai_sa = -999;

            if (set_su > 0)
            {
                if (set_su == 1)
                {
                    if (kyori.Length < 2)
                    {
                        return new long[] { kyori_sa, yajirushi_kyori_sa, yajirushi_kyori_kai_sa };
                    }
                    kyori[0] = RndUtil.Distance(kyori[0], Digit.D3, Rounding.FDFU);
                    kyori[1] = RndUtil.Distance(kyori[1], Digit.D3, Rounding.FDFU);

                    var sa = Math.Abs(kyori[0] - kyori[1]) * 1000;
                    sa = RndUtil.Distance(sa, Digit.D3, Rounding.FDFU);
                    // Each scaled difference is capped at 999. Example: readings 1.5 apart give
                    // 1500, which is reported as 999.
                    if (sa > 999)
                    {
                        sa = 999;
                    }

                    kyori_sa = (long)sa;
                }
                else
                {
                    if (kyori.Length < 4)
                    {
                        return new long[] { kyori_sa, yajirushi_kyori_sa, yajirushi_kyori_kai_sa };
                    }
                    kyori[0] = RndUtil.Distance(kyori[0], Digit.D3, Rounding.FDFU);
                    kyori[1] = RndUtil.Distance(kyori[1], Digit.D3, Rounding.FDFU);

                    kyori[2] = RndUtil.Distance(kyori[2], Digit.D3, Rounding.FDFU);
                    kyori[3] = RndUtil.Distance(kyori[3], Digit.D3, Rounding.FDFU);

                    var sa = Math.Abs(kyori[0] - kyori[1]) * 1000;
                    sa = RndUtil.Distance(sa, Digit.D3, Rounding.FDFU);
                    if (sa > 999)
                    {
                        sa = 999;
                    }

                    kyori_sa = (long)sa;

                    // The second pair (kyori[2], kyori[3]) is reduced the same way as the first.
                    sa = Math.Abs(kyori[2] - kyori[3]) * 1000;
                    sa = RndUtil.Distance(sa, Digit.D3, Rounding.FDFU);
                    if (sa > 999)
                    {
                        sa = 999;
                    }

                    yajirushi_kyori_sa = (long)sa;

                    // The third value compares the means of the two pairs, and each mean is
                    // rounded before the subtraction. Example: pairs (10.002, 10.004) and (10.010,
                    // 10.012) have means 10.003 and 10.011, giving about 8.
                    double aveKyori1 = RndUtil.Distance((kyori[0] + kyori[1]) / 2, Digit.D3, Rounding.FDFU);

                    double aveKyori2 = (kyori[2] + kyori[3]) / 2;
                    aveKyori2 = RndUtil.Distance(aveKyori2, Digit.D3, Rounding.FDFU);

                    sa = Math.Abs(aveKyori1 - aveKyori2) * 1000;
                    sa = RndUtil.Distance(sa, Digit.D3, Rounding.FDFU);
                    if (sa > 999)
                    {
                        sa = 999;
                    }
                    yajirushi_kyori_kai_sa = (long)sa;
                }
            }

            return new long[] { kyori_sa, yajirushi_kyori_sa, yajirushi_kyori_kai_sa };
        }
    }
}
