/*
 * Rounds distances, angles and coordinates to a chosen number of decimal places under one of
 * several rounding modes. Each public method first converts its input into the unit being rounded:
 * a plain value, whole seconds or packed degrees-minutes-seconds. It passes that to Numeric and
 * converts the result back. Numeric hands the rounding to RoundMain unless the value fails IsValid
 * or the digit is FLOAT.
 */
using System;

namespace Melvovex.Calc
{
    public static class RndUtil
    {
	    /// <summary>
	    /// Powers of ten indexed by the Digit's integer value, so RoundMain accepts only values 0
	    /// to 9.
	    /// </summary>
	    private static long[] _Exp010 = { 1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, (long)1E+9 };

	    public static double Distance(double v, Digit dig = Digit.D3, Rounding mar = Rounding.FDFU) =>
		    Numeric(v, dig, mar);

	    public static double Angle(double v, Digit dig = Digit.D0, Rounding mar = Rounding.FDFU)
		    => AngUtil.SecToRad((long)Numeric(AngUtil.RadToSec(v), dig, mar));

	    public static double AngleSecond(double v, Second second = Second.S1)
	    {
		    if (!v.IsValid()) return v;
		    var sec = AngUtil.RadToSec(v);
		    // The step is 10, 5 or 1 seconds, and sc is the largest remainder that rounds down.
		    // With S10, 125 seconds leaves 5, which is above 4, so it becomes 130; 124 becomes
		    // 120.
		    var scs = second == Second.S10 ? 10L : second == Second.S5 ? 5L : 1L;
		    var sc = second == Second.S10 ? 4L : second == Second.S5 ? 2L : 1L;
		    var tm = sec % scs;
		    return AngUtil.SecToRad(sec - tm + (tm > sc ? scs : 0));
	    }

	    public static double AngleDMS(double v, Digit dig = Digit.D0, Rounding mar = Rounding.FDFU)
	    {
		    return AngUtil.DmsToRadNoRound(Numeric(AngUtil.RadToDms(v, Digit.FLOAT), dig, mar));
	    }
	    public static double Numeric(double v, Digit dig = Digit.D3, Rounding mar = Rounding.FDFU)
	    {
		    if (!v.IsValid()) return v;
		    if (dig == Digit.FLOAT) return v;
		    long seisu = 0, shosu = 0;
		    return RoundMain(v, dig, mar, ref seisu, ref shosu);
	    }

	    public static Xyz Coordinate(Xyz value, Digit dig = Digit.D3, Rounding mar = Rounding.FDFU)
	    {
		    if (value == null) return value;
		    if (!value.IsValid2D()) return new Xyz();
		    if (dig == Digit.FLOAT) return new Xyz(value.X, value.Y, value.Z);
		    var x = Numeric(value.X, dig, mar);
		    var y = Numeric(value.Y, dig, mar);
		    if (value.IsValid3D())
		    {
			    var z = Numeric(value.Z, dig, mar);
			    return new Xyz(x, y, z);
		    }
		    else
		    {
			    return new Xyz(x, y);
		    }
	    }

	    static double RoundMain(double value, Digit digit, Rounding dec, ref long seisu, ref long shosu)
	    {
		    var keta = _Exp010[(int)digit];

		    // TDTU rounds to steps of five in the last digit. With keta 100, 1.237 becomes 0.2474,
		    // rounds to 25 hundredths, and times 5 gives 125, which the carry turns into 1.25.
		    if (dec == Rounding.TDTU) value /= 5.0;

		    // 規定桁の小数点以下に計算されるまで計算

		    var work = Math.Abs(value);
		    // Tolerance that grows with the magnitude, so floating-point error does not flip a
		    // rounding decision.
		    var round = work * 1E-14 * keta;

		    // 整数部及び小数部の取得
		    seisu = (long)(work + 1E-11);
		    work = keta * (work - seisu);
		    shosu = (long)(work + 1E-11);
		    work -= shosu;

		    switch (dec)
		    {
			    case Rounding.TDTU:
			    case Rounding.FDFU:
				    // A half rounds up on the magnitude: 1.2345 with keta 1000 splits into 1, 234
				    // and 0.5, and becomes 1.235.
				    if (work > 0.5 - round) shosu += 1;
				    break;
			    case Rounding.UP:
				    if (work > round) shosu += 1;
				    break;
			    case Rounding.DOWN:
				    if (work > 1.0 - round) shosu += 1;
				    break;
		    }

		    // 規定桁数で表現できるよう調整
		    if (dec == Rounding.TDTU)
		    {
			    seisu *= 5;
			    shosu *= 5;
		    }

		    seisu += shosu / keta;
		    shosu %= keta;

		    work = seisu + (double)shosu / keta;
		    // The sign is restored from the input, but a result that rounded to zero stays
		    // positive.
		    return value < 0.0 && work > 1E-16 ? -work : work;
	    }
    }
}
