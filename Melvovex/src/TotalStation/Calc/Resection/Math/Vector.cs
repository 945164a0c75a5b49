/*
 * A column vector stored as an n×1 RectangularMatrix, with a single index addressing column 0. Its
 * operators add and scale elementwise, give the dot product as a 1×1 product, and give the outer
 * product as an n×m matrix. A matrix times a vector is converted back into a Vector by copying
 * column 0 of the product.
 */
using System;

namespace Melvovex.TotalStation.Calc.Resection.Math
{
    [System.Serializable]
    internal class Vector : RectangularMatrix
    {
        protected Vector()
        {
        }

        /// <summary>
        /// Initialized to zero
        /// </summary>
        /// <param name="dimension"></param>
        public Vector(int dimension) : base(dimension, 1)
        {
        }

        /// <summary>
        /// The array values are copied into the n×1 matrix, one per row.
        /// </summary>
        public Vector(double[] d) : base(d.Length, 1)
        {
            for (int i = 0; i < d.Length; i++)
            {
                this[i] = d[i];
            }
        }

        public override object Clone()
        {
            var v = new Vector(Dimension);
            for (int i = 0; i < Dimension; i++)
            {
                v[i] = this[i];
            }

            return v;
        }

        /// <summary>
        /// Index and let
        /// </summary>
        public double this[int row]
        {
            get
            {
                // The single index maps to column 0 of the underlying matrix.
                return this[row, 0];
            }
            set
            {
                this[row, 0] = value;
            }
        }

        public int Dimension => Rows;

        /// <summary>
        /// Vector1 + Vector2
        /// </summary>
        public static Vector operator +(Vector v1, Vector v2)
        {
            // The dimensions must match; the sum is built on a clone of v1.
            if (v1.Dimension != v2.Dimension)

            {
                throw new System.ArgumentException();
            }

            var v = (Vector)v1.Clone();
            for (int i = 0; i < v1.Dimension; i++)


            {
                v[i] += v2[i];
            }

            return v;
        }

        /// <summary>
        /// Vector1 - Vector2
        /// </summary>
        public static Vector operator -(Vector v1, Vector v2)
            {
            // Subtraction is done as addition of v2 scaled by -1.
            return v1 + (-1 * v2);
        }

        /// <summary>
        /// Inner product of vector
        /// </summary>
        public static double operator *(Vector v1, Vector v2)
        {
            // A 1×n row times an n×1 column gives a 1×1 matrix. Example: (1, 2, 3)·(4, 5, 6) = 32.
            return (v1.Transposed * (Matrix)v2).Get(0, 0);
        }

        /// <summary>
        /// Outer product of vector
        /// </summary>
        public static Matrix operator %(Vector v1, Vector v2)
        {
            // An n×1 column times a 1×m row gives an n×m matrix.
            return (Matrix)v1 * v2.Transposed;
        }

        public static Vector operator *(Vector v, double d)
        {
            var t = (Vector)v.Clone();
            for (int col = 0; col < v.Dimension; col++)
            {
                t[col] = v[col] * d;
            }

            return t;
        }

        public static Vector operator *(double d, Vector v)
        {
            return v * d;
        }

        public static Vector operator *(Matrix m, Vector v)
        {
            // The product is copied out of column 0 into a new Vector whose length equals the
            // product's row count.
            var tmp = m * (Matrix) v;
            var t = new Vector(tmp.Rows);
            for (int i = 0; i < tmp.Rows; i++)
            {
                t[i] = tmp.Get(i, 0);
            }

            return t;
        }

        public static Vector PreciseMultiply(Matrix m, Vector v)
        {
            var tmp = Matrix.PreciseMultiply(m, v);
            var t = new Vector(tmp.Rows);
            for (int i = 0; i < tmp.Rows; i++)
            {
                t[i] = tmp.Get(i, 0);
            }

            return t;
        }

        public double Distance
        {
            get
            {
                double sum = 0;
                for (int i = 0; i < Dimension; i++)
                {
                    sum += this[i] * this[i];
                }

                // This is the Euclidean length; (3, 4) gives 5.
                return System.Math.Sqrt(sum);
            }
        }

        public double[] ToArray
        {
            get
            {
                var d = new double[Dimension];
                for (int i = 0; i < Dimension; i++)
                {
                    d[i] = this[i];
                }

                return d;
            }
        }

        public Vector SubVector(int start, int length)
        {
            // Copies length elements starting at index start. Example: (a, b, c, d).SubVector(1,
            // 2) gives (b, c).
            var d = new double[length];
            for (int i = start; i < start + length; i++)
            {
                d[i - start] = this[i];
            }
            return new Vector(d);
        }
    }
}
