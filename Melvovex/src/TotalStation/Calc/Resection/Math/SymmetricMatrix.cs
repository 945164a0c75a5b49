/*
 * A symmetric square matrix that stores only its lower triangle; the indexer maps (i, j) and (j,
 * i) to the same cell. It provides addition, subtraction and scaling. InversePositiveDefinite
 * inverts the matrix through a Cholesky factor A = L·Lᵀ: it factors a dense copy in place, inverts
 * L in place, clears the upper triangle, and forms (L⁻¹)ᵀ·L⁻¹. LowerTriangleToSymmetricMatrix
 * reads the lower triangle of that product back into this form.
 */
using System.Diagnostics;
using System.Text;

namespace Melvovex.TotalStation.Calc.Resection.Math
{
    [System.Serializable]
    internal class SymmetricMatrix : Matrix
    {
        /// <summary>
        /// Row i holds i + 1 values, covering the diagonal and the elements below it.
        /// </summary>
        private double[][] m_lowerTriangle;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dimension"></param>
        public SymmetricMatrix(int dimension)
        {
            InitArray(dimension);
            SetAllElementsTo(double.NaN);
        }

        /// <summary>
        /// Initialize lower triangle
        /// </summary>
        /// <param name="dimension"></param>
        private void InitArray(int dimension)
        {
            if (dimension < 1)
            {
                throw new System.ArgumentException();
            }

            m_lowerTriangle = new double[dimension][];
            for (var i = 0; i < dimension; i++)
            {
                m_lowerTriangle[i] = new double[i + 1];
            }
        }

        /// <summary>
        /// Set all elements to double
        /// </summary>
        /// <param name="d"></param>
        public void SetAllElementsTo(double d)

        {
            for (int i = 0; i < Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    m_lowerTriangle[i][j] = d;
                }
            }
        }

        public override int Rows => Dimension;
        public override int Columns => Dimension;

        /// <summary>
        /// Get(i, j)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public override double Get(int row, int column)
        {
            return this[row, column];
        }

        /// <summary>
        /// [i, j]
        /// </summary>
        public double this[int row, int column]
        {
            // The indices are swapped when row < column, so writing [0, 2] also changes what [2,
            // 0] reads.
            get => row >= column ? m_lowerTriangle[row][column] : m_lowerTriangle[column][row];
            set
            {
                if (row >= column)
                {
                    m_lowerTriangle[row][column] = value;
                }
                else
                {
                    m_lowerTriangle[column][row] = value;
                }
            }
        }

        /// <summary>
        /// Dimension of matrix. which is the number of rows or columns.
        /// </summary>
        public int Dimension => m_lowerTriangle.GetLength(0);

        #region Operator

        public static SymmetricMatrix operator +(SymmetricMatrix m1, SymmetricMatrix m2)
        {
            if (m1.Dimension != m2.Dimension)
            {
                throw new System.ArgumentException();
            }

            // The dimensions must match. m1 is cloned and each stored element is added once, which
            // also covers its mirror image.
            var m = (SymmetricMatrix)m1.Clone();
            for (int i = 0; i < m1.Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    m.m_lowerTriangle[i][j] += m2.m_lowerTriangle[i][j];
                }
            }

            return m;
        }

        public static SymmetricMatrix operator -(SymmetricMatrix m1, SymmetricMatrix m2)
        {
            // Subtraction is done as addition of m2 scaled by -1.
            return m1 + (-1 * m2);
        }

        public static SymmetricMatrix operator *(SymmetricMatrix m, double d)
        {
            var tmp = (SymmetricMatrix) m.Clone();
            for (var i = 0; i < m.Dimension; i++)
            {
                for (var j = 0; j <= i; j++)
                {
                    // Scaling each stored element once also scales its mirror image.
                    tmp.m_lowerTriangle[i][j] *=d;
                }
            }

            return tmp;
        }

        public static SymmetricMatrix operator *(double d, SymmetricMatrix m)
        {
            return m * d;
        }
        #endregion

        public override object Clone()
        {
            var m = new SymmetricMatrix(Dimension);
            for (int i = 0; i < Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    m[i, j] = this[i, j];
                }
            }

            return m;
        }

        /// <summary>
        /// Cholesky decomposition of a symmetric positive definite matrix
        /// </summary>
        protected static bool CholeskyDecomposition(RectangularMatrix a, out double[] p)
        {
            if (a.Columns != a.Rows)
            {
                throw new System.ArgumentException();
            }

            // The strictly lower part of a receives L, and L's diagonal goes into p. The diagonal
            // and upper part of a are never written, so a[i-1, j-1] with j ≥ i still holds the
            // original A values that later steps read.
            p = new double[a.Columns];

            // Cholesky decomposition   L(j,i) = coefficient after decomposition
            for (int i = 1; i <= a.Columns; i++) // for column
            {
                for (int j = i; j <= a.Columns; j++)  // for row
                {
                    double w = a[i - 1, j - 1];
                    for (int k = i - 1; k >= 1; k--)
                    {
                        w = w - a[i - 1, k - 1] * a[j - 1, k - 1];
                    }

                    if (i == j)
                    {
                        // A pivot of 0 or less means there is no real square root, and false is
                        // returned with p only partly filled.
                        if (w <= 0)
                        {
                            // A（正定値符号行列）ではない。
                            return false;
                        }
                        else
                        {
                            // Example: A = [[4, 2], [2, 3]] gives p = (2, √2) and a[1, 0] = 2 / 2
                            // = 1, so L = [[2, 0], [1, √2]].
                            p[i - 1] = System.Math.Sqrt(w);
                        }
                    }
                    else
                    {
                        a[j - 1, i - 1] = w / p[i - 1];
                    }
                }
            }

            return true;
        }


        private static void L_inverse(RectangularMatrix a, double[] p)
        {
            if (a.Columns != a.Rows || p.Length != a.Columns)
            {
                throw new System.ArgumentException();
            }

            // This is forward substitution, one column of L⁻¹ at a time. The diagonal becomes 1/p.
            // Each element below it combines the L values not yet replaced in column i with the
            // L⁻¹ values already computed above it in that column. Example: L = [[2, 0], [1, √2]]
            // gives [[0.5, 0], [-0.3536, 0.7071]].
            for (int i = 1; i <= a.Columns; i++)
            {
                a[i - 1, i - 1] = 1d / p[i - 1];
                for (int j = i + 1; j <= a.Columns; j++)
                {
                    double w = 0;
                    for (int k = i; k < j; k++)
                    {
                        w = w - a[j - 1, k - 1] * a[k - 1, i - 1];
                    }

                    a[j - 1, i - 1] = w / p[j - 1];
                }
            }
        }

        /// <summary>
        /// Create inverse matrix for symmetric positive matrix
        /// </summary>
        public bool InversePositiveDefinite(out SymmetricMatrix inverse)
        {
            inverse = null;
            // inverse stays null whenever false is returned.
            var _a = RectangularMatrix.Copy(this);
            double[] _p;
            if (!CholeskyDecomposition(_a, out _p))

            {
                return false;
            }

            // Make L-inverse
            L_inverse(_a, _p);

            // The upper triangle still holds the original A values, which the decomposition left
            // in place. Clearing it leaves only L⁻¹ in _a.
            for (int i = 0; i < Dimension; i++)
            {
                for (int j = i + 1; j < Dimension; j++)
                {
                    _a[i, j] = 0d;
                }
            }

            // Since A = L·Lᵀ, its inverse is (L⁻¹)ᵀ·L⁻¹. Example: this yields [[0.375, -0.25],
            // [-0.25, 0.5]], the inverse of [[4, 2], [2, 3]].
            Matrix m = _a.Transposed * (Matrix)_a;
            inverse = LowerTriangleToSymmetricMatrix(m);
            return true;
        }

        /// <summary>
        /// Only elements on or below the diagonal of the square input are read, and the upper part
        /// is ignored. Non-square input throws.
        /// </summary>
        public static SymmetricMatrix LowerTriangleToSymmetricMatrix(Matrix quadraticMatrix)
        {
            if (quadraticMatrix.Rows != quadraticMatrix.Columns)
            {
                throw new System.ArgumentException();
            }

            var m = new SymmetricMatrix(quadraticMatrix.Rows);
            for (int i = 0; i < quadraticMatrix.Rows; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    m[i, j] = quadraticMatrix.Get(i, j);
                }
            }

            return m;
        }

        public override string DebugDump(string caption, string format, string traceCategory)
        {
            var builder = new StringBuilder();
            caption = caption + " (" + Dimension.ToString() + "x" + Dimension.ToString() + ")";
            Trace.WriteLine(caption, traceCategory);
            builder.AppendLine(caption);
            // An empty format falls back to this exponent layout. A null format is not "", so it
            // is passed to ToString, which then uses the general format.
            string defaultFormat = " #.0000000e+000;-#.0000000e+000";
  
            string spaces = "";
            for (var i = 0; i < Dimension; i++)
            {
                var _s = string.Format("Row {0:D2}:    ", i);
                for (var j = 0; j < Dimension; j++)
                {
                    // Upper cells add only the empty spaces string and the two-space separator, so
                    // the printed rows form a left-aligned triangle.
                    if (i < j)
                    {
                        _s = _s + spaces;
                    }
                    else
                    {
                        _s = _s + (format != "" ? this[i, j].ToString(format) : this[i, j].ToString(defaultFormat));
                    }

                    _s = _s + "  ";
                }

                Trace.WriteLine(_s, traceCategory);
                builder.AppendLine(_s);
            }

            // The returned text matches what was written to Trace: the caption with its size, then
            // one line per row.
            return builder.ToString();
        }
    }
}
