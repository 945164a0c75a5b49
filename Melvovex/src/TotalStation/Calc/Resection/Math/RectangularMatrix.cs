/*
 * Holds a matrix of any shape in one dense two-dimensional array, so Rows and Columns are just
 * that array's lengths. Elements are read and written through the indexer or Get. Copy builds a
 * new dense matrix from any Matrix by reading it through Get, and Clone uses Copy on this
 * instance.
 */
using System;

namespace Melvovex.TotalStation.Calc.Resection.Math
{
    /// <summary>
    /// Dense matrix of any shape; new elements are zero.
    /// </summary>
    [Serializable]
    internal class RectangularMatrix : Matrix
    {
        private double[,] m_elements;

        /// <summary>
        /// Starts with a 0×0 array so that Rows and Columns read 0 instead of failing on a null
        /// array.
        /// </summary>
        protected RectangularMatrix()
        {
            m_elements = new double[0, 0];
        }

        public RectangularMatrix(int rows, int columns)
        {
            // Any side below 1 is refused, so (0, 3) throws ArgumentException.
            if (rows < 1 || columns < 1)
            {
                throw new ArgumentException();
            }
            m_elements = new double[rows, columns];
        }

        public override int Rows => m_elements.GetLength(0);
        public override int Columns => m_elements.GetLength(1);

        public double this[int row, int column]
        {
            get => m_elements[row, column];
            set => m_elements[row, column] = value;
        }

        public override double Get(int row, int column)
        {
            return m_elements[row, column];
        }

        public void SetAllElementsTo(double d)
        {
            for (int i = 0; i < Rows; i++)
            {
                for (int j = 0; j < Columns; j++)
                {
                    m_elements[i, j] = d;
                }
            }
        }

        /// <summary>
        /// Dense copy of any matrix.
        /// </summary>
        public static RectangularMatrix Copy(Matrix from)
        {
            // Reading through Get lets any Matrix subtype be copied, and writes to the new array
            // leave the source unchanged.
            var m = new RectangularMatrix(from.Rows, from.Columns);
            for (int i = 0; i < from.Rows; i++)
            {
                for (int j = 0; j < from.Columns; j++)
                {
                    m[i, j] = from.Get(i, j);
                }
            }
            return m;
        }

        public override object Clone()
        {
            return Copy(this);
        }
    }
}
