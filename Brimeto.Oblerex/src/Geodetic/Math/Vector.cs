using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// A column vector of any length.
    /// </summary>
    public class Vector
    {
        private readonly double[] _values;

        /// <summary>
        /// Copies the given values into a new vector of the same length.
        /// </summary>
        public Vector(double[] values)
        {
            _values = (double[])values.Clone();
        }

        /// <summary>
        /// Outer (tensor) product lhs * rhs^T: element [i, j] is lhs[i] * rhs[j].
        /// </summary>
        public static Matrix operator %(Vector lhs, Vector rhs)
        {
            Matrix result = new Matrix(lhs._values.Length, rhs._values.Length);
            for (int i = 0; i < lhs._values.Length; i++)
                for (int j = 0; j < rhs._values.Length; j++)
                    result[i, j] = lhs._values[i] * rhs._values[j];
            return result;
        }
    }
}
