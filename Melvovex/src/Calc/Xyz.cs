/*
 * Holds a point's X, Y and Z as doubles, with Constant.Empty filling any coordinate a constructor
 * is not given. Validity and equality checks come in 2D and 3D forms, and all equality here is
 * exact double comparison per component. The arithmetic operators work one component at a time
 * through the Compare helpers, which decide what an operand rejected by IsValid contributes to the
 * result.
 */
using System;
namespace Melvovex.Calc {
    public class Xyz {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Xyz()
            : this(Constant.Empty, Constant.Empty, Constant.Empty) { }
        public Xyz(double x, double y)
            : this(x, y, Constant.Empty) { }
        public Xyz(double z)
            : this(Constant.Empty, Constant.Empty, z) { }
        public Xyz(double x, double y, double z) {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// The 2D checks look at X and Y only, so Z may hold any value, including Constant.Empty.
        /// </summary>
        public bool IsValid2D() {
            return X.IsValid() && Y.IsValid();
        }

        public bool Equals2D(Xyz pt) {
            return X == pt.X && Y == pt.Y;
        }

        public bool IsValid3D() {
            return X.IsValid() && Y.IsValid() && Z.IsValid();
        }

        public bool Equals3D(Xyz pt) {
            return X == pt.X && Y == pt.Y && Z == pt.Z;
        }

        public override bool Equals(object obj) {
            // The base Equals compares references, so the same instance is equal at once;
            // otherwise obj must be a non-null Xyz with exactly equal X, Y and Z.
            if (!base.Equals(obj)) {
                Xyz pt = obj as Xyz;
                if ((object)pt == null || pt.X != X || pt.Y != Y || pt.Z != Z)
                    return false;
                return true;
            }
            return true;
        }

        public override int GetHashCode() {
            return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
        }

        public override string ToString() {
            return $"{X},{Y},{Z}";
        }

        public string ToString(string format) {
            // The format is applied to each component separately, and the three results are still
            // joined by commas.
            return $"{X.ToString(format)},{Y.ToString(format)},{Z.ToString(format)}";
        }

        public string ToString(IFormatProvider provider) {
            return $"{X.ToString(provider)},{Y.ToString(provider)},{Z.ToString(provider)}";
        }

        public string ToString(string format, IFormatProvider provider) {
            return $"{X.ToString(format, provider)},{Y.ToString(format, provider)},{Z.ToString(format, provider)}";
        }

        public static bool operator ==(Xyz a, Xyz b) {
            // Casting to object compares references without calling back into this operator; two
            // nulls are equal, and one null against a point is not.
            if ((object)a == null) {
                if ((object)b == null)
                    return true;
                return false;
            }

            if ((object)b == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(Xyz a, Xyz b) {
            if ((object)a == null) {
                if ((object)b == null)
                    return false;
                return true;
            }

            if ((object)b == null)
                return true;

            return !a.Equals(b);
        }

        public static Xyz operator +(Xyz a, Xyz b) {
            var x = CompareAdd(a.X, b.X);
            var y = CompareAdd(a.Y, b.Y);
            var z = CompareAdd(a.Z, b.Z);
            return new Xyz(x, y, z);
        }

        public static Xyz operator -(Xyz a, Xyz b) {
            var x = CompareSub(a.X, b.X);
            var y = CompareSub(a.Y, b.Y);
            var z = CompareSub(a.Z, b.Z);
            return new Xyz(x, y, z);
        }

        public static Xyz operator /(Xyz a, double b) {
            var x = CompareDiv(a.X, b);
            var y = CompareDiv(a.Y, b);
            var z = CompareDiv(a.Z, b);
            return new Xyz(x, y, z);
        }

        public static Xyz operator *(Xyz a, double b) {
            var x = CompareMul(a.X, b);
            var y = CompareMul(a.Y, b);
            var z = CompareMul(a.Z, b);
            return new Xyz(x, y, z);
        }

        public static Xyz operator *(double a, Xyz b) {
            return b * a;
        }

        /// <summary>
        /// If either operand is rejected by IsValid, the product is Constant.Empty rather than a
        /// number; CompareDiv applies the same rule.
        /// </summary>
        static double CompareMul(double a, double b) {
            if (!b.IsValid()) return Constant.Empty;
            if (!a.IsValid()) return Constant.Empty;
            return a * b;
        }


        static double CompareDiv(double a, double b) {
            if (!b.IsValid()) return Constant.Empty;
            if (!a.IsValid()) return Constant.Empty;
            return a / b;
        }

        /// <summary>
        /// An operand rejected by IsValid counts as absent, so the other operand is returned, or
        /// Constant.Empty if both are rejected. For example, a rejected a with b = 3 gives 3.
        /// </summary>
        static double CompareAdd(double a, double b) {
            if (!a.IsValid()) {
                if (!b.IsValid()) {
                    return Constant.Empty;
                }
                return b;
            }
            if (!b.IsValid()) return a;
            return a + b;
        }

        /// <summary>
        /// This follows the same rule as CompareAdd, except that a rejected a returns -b: with b =
        /// 3 the result is -3, as if a were 0.
        /// </summary>
        static double CompareSub(double a, double b) {
            if (!a.IsValid()) {
                if (!b.IsValid()) {
                    return Constant.Empty;
                }
                return -b;
            }
            if (!b.IsValid()) return a;
            return a - b;
        }
    }
}
