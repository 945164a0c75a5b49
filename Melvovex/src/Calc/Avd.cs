/*
 * Holds one surveying observation as a horizontal angle, a vertical angle and a slope distance.
 * The horizontal and vertical distances are worked out from the slope distance and the vertical
 * angle each time they are read. Any part a constructor does not receive is set to the InValid
 * sentinel. The + and - operators combine two observations part by part, and a part missing on one
 * side takes the other side's value. MathEx.Hypot gives the hypotenuse from two sides.
 */
using System;

namespace Melvovex.Calc
{
    public class Avd : IAvd
    {
        /// <summary>
        /// Sentinel for an absent part; CompareAdd and CompareSub return it when neither operand
        /// passes IsValid.
        /// </summary>
        private const double InValid = 1E-37;

        public double Ha { get; set; }
        public double Va { get; set; }
        public double Sd { get; set; }
        public double Hd => TotalStation.Calc.BasicCalc.HorizontalDistance(Sd, Va);
        public double Vd => TotalStation.Calc.BasicCalc.VerticalDistance(Sd, Va);

        public Avd() : this(InValid, InValid, InValid) { }
        public Avd(double ha, double va) : this(ha, va, InValid) { }
        public Avd(double ha, double va, double sd)
        {
            Ha = ha;
            Va = va;
            Sd = sd;
        }

        /// <summary>
        /// The same reference is equal at once; otherwise equality needs another Avd whose three
        /// parts match exactly, with no tolerance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!base.Equals(obj))
            {
                if (obj is Avd target)
                {
                    if (Ha != target.Ha) return false;
                    if (Va != target.Va) return false;
                    if (Sd != target.Sd) return false;
                    return true;
                }
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return Ha.GetHashCode() ^ Va.GetHashCode() ^ Sd.GetHashCode();
        }

        public static bool operator ==(Avd a, Avd b)
        {
            if (a is null)
            {
                if (b is null) return true;
                return false;
            }
            if (b is null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(Avd a, Avd b)
        {
            if (a is null)
            {
                if (b is null) return false;
                return true;
            }
            if (b is null) return true;
            return !a.Equals(b);
        }

        public static Avd operator +(Avd a, Avd b)
        {
            // Angles are wrapped into the 0 to 2π range after adding; the distance is not wrapped.
            double ha = AngUtil.Normalize(CompareAdd(a.Ha, b.Ha));
            double va = AngUtil.Normalize(CompareAdd(a.Va, b.Va));
            double sd = CompareAdd(a.Sd, b.Sd);
            return new Avd(ha, va, sd);
        }

        public static Avd operator -(Avd a, Avd b)
        {
            // A negative difference wraps round: Ha 0.1 minus Ha 0.3 gives -0.2, which Normalize
            // turns into about 6.083. Sd is left as is and may go negative.
            double ha = AngUtil.Normalize(CompareSub(a.Ha, b.Ha));
            double va = AngUtil.Normalize(CompareSub(a.Va, b.Va));
            double sd = CompareSub(a.Sd, b.Sd);
            return new Avd(ha, va, sd);
        }

        private static double CompareAdd(double a, double b)
        {
            if (!a.IsValid())
            {
                if (!b.IsValid()) return InValid;
                return b;
            }
            if (!b.IsValid()) return a;
            return a + b;
        }

        /// <summary>
        /// When only the left operand is missing, the result is the right one negated, as if the
        /// missing part were zero.
        /// </summary>
        private static double CompareSub(double a, double b)
        {
            if (!a.IsValid())
            {
                if (!b.IsValid()) return InValid;
                return -b;
            }
            if (!b.IsValid()) return a;
            return a - b;
        }
    }


    public static class MathEx
    {
        public static double Hypot(double x, double y)
        {
            x = Math.Abs(x);
            y = Math.Abs(y);

            // Both are made absolute; the shorter side is divided by the longer to avoid overflow
            // when squaring.
            if (y > x)
            {
                double tmp = y;
                y = x;
                x = tmp;
            }

            // Both sides zero gives zero and avoids dividing by zero. For 3 and 4 the swap makes x
            // 4 and y 3, giving 4·√1.5625 = 5.
            if (x == 0.0) return 0.0;
            return x * Math.Sqrt(1.0 + (y / x) * (y / x));
        }
    }
}
