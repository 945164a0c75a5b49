using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// A rectangular matrix of doubles, zero when created.
    /// </summary>
    public class Matrix
    {
        private readonly double[,] _values;

        public Matrix(int rows, int columns)
        {
            _values = new double[rows, columns];
        }

        public double this[int row, int column]
        {
            get { return _values[row, column]; }
            set { _values[row, column] = value; }
        }
    }
}
