using System;
using System.Diagnostics;
using System.Text;

namespace Melvovex.TotalStation.Calc.Resection.Math
{
    /// <summary>
    /// Base of the dense, symmetric, triangular and sparse matrices: element access through Get,
    /// products and transposition on any pair of them.
    /// </summary>
    [Serializable]
    internal abstract class Matrix : ICloneable
    {
        public abstract int Rows { get; }
        public abstract int Columns { get; }
        public abstract double Get(int row, int column);
        public abstract object Clone();

        /// <summary>
        /// Dense transpose of this matrix.
        /// </summary>
        public RectangularMatrix Transposed
        {
            get
            {
                var t = new RectangularMatrix(Columns, Rows);
                for (int i = 0; i < Rows; i++)
                {
                    for (int j = 0; j < Columns; j++)
                    {
                        t[j, i] = Get(i, j);
                    }
                }
                return t;
            }
        }

        /// <summary>
        /// Matrix product; the column count of m1 must equal the row count of m2.
        /// </summary>
        public static RectangularMatrix operator *(Matrix m1, Matrix m2)
        {
            if (m1.Columns != m2.Rows)
            {
                throw new ArgumentException();
            }

            var m = new RectangularMatrix(m1.Rows, m2.Columns);
            for (int i = 0; i < m1.Rows; i++)
            {
                for (int j = 0; j < m2.Columns; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < m1.Columns; k++)
                    {
                        sum += m1.Get(i, k) * m2.Get(k, j);
                    }
                    m[i, j] = sum;
                }
            }
            return m;
        }

        /// <summary>
        /// Matrix product whose sums are accumulated with Kahan compensation, for long rows of
        /// values of very different size.
        /// </summary>
        public static RectangularMatrix PreciseMultiply(Matrix m1, Matrix m2)
        {
            if (m1.Columns != m2.Rows)
            {
                throw new ArgumentException();
            }

            var m = new RectangularMatrix(m1.Rows, m2.Columns);
            for (int i = 0; i < m1.Rows; i++)
            {
                for (int j = 0; j < m2.Columns; j++)
                {
                    double sum = 0;
                    double compensation = 0;
                    for (int k = 0; k < m1.Columns; k++)
                    {
                        double y = m1.Get(i, k) * m2.Get(k, j) - compensation;
                        double t = sum + y;
                        compensation = (t - sum) - y;
                        sum = t;
                    }
                    m[i, j] = sum;
                }
            }
            return m;
        }

        /// <summary>
        /// Writes the matrix row by row to the trace listeners and returns the same text.
        /// </summary>
        public virtual string DebugDump(string caption, string format, string traceCategory)
        {
            var builder = new StringBuilder();
            caption = caption + " (" + Rows.ToString() + "x" + Columns.ToString() + ")";
            Trace.WriteLine(caption, traceCategory);
            builder.AppendLine(caption);
            string defaultFormat = " #.0000000e+000;-#.0000000e+000";
            for (var i = 0; i < Rows; i++)
            {
                var s = string.Format("Row {0:D2}:    ", i);
                for (var j = 0; j < Columns; j++)
                {
                    s = s + Get(i, j).ToString(format != "" ? format : defaultFormat) + "  ";
                }
                Trace.WriteLine(s, traceCategory);
                builder.AppendLine(s);
            }
            return builder.ToString();
        }
    }
}
