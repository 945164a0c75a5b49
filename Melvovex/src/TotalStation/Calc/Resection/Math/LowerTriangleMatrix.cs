/*
 * A square lower-triangular matrix that stores only the elements on and below the diagonal, in
 * jagged rows. Elements above the diagonal read as 0 and reject writes. The RectangularMatrix
 * property expands it into a full dense matrix.
 */
namespace Melvovex.TotalStation.Calc.Resection.Math
{
    /// <inheritdoc />
    /// <summary>
    /// Lower triangle matrix form
    /// </summary>
    internal class LowerTriangleMatrix : Matrix
    {
        /// <summary>
        /// Row i holds i + 1 values, so n(n + 1) / 2 are stored in all; a dimension of 3 stores 6.
        /// </summary>
        private double[][] m_lowerTriangle;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dimension"></param>
        public LowerTriangleMatrix(int dimension)
        {
            InitArray(dimension);
            // Every stored element starts as NaN, so any element never assigned stays visible in
            // later results.
            SetAllElementsTo(double.NaN);
        }

        /// <summary>
        /// Initialize lower triangle
        /// </summary>
        /// <param name="dimension"></param>
        private void InitArray(int dimension)
        {
            // A dimension below 1 throws ArgumentException before any storage is made.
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
            // Upper elements read as 0, so consumers see a true triangular matrix. Writing one
            // throws, because there is no storage for it.
            get => row < column ?  0 : m_lowerTriangle[row][column];
            set
            {
                if (row < column)
                {
                    throw new System.ArgumentException("Tried to set an element of the upper triangle");
                }
                else
                {
                    m_lowerTriangle[row][column] = value;
                }
            }
        }

        /// <summary>
        /// Dimension of matrix. which is the number of rows or columns.
        /// </summary>
        public int Dimension => m_lowerTriangle.GetLength(0);

        public RectangularMatrix RectangularMatrix
        {
            get
            {
                // In the dense copy the upper triangle is set to 0 explicitly, and then each
                // stored lower element is copied over.
                var m = new RectangularMatrix(Dimension, Dimension);
                m.SetAllElementsTo(0);
                for (int i = 0; i < Dimension; i++)
                {
                    for (int j = 0; j <= i; j++)
                    {
                        m[i, j] = this[i, j];
                    }
                }

                return m;
            }
        }

        public override object Clone()
        {
            // The clone starts with every element NaN and then receives each stored element, so it
            // has its own arrays.
            var m = new LowerTriangleMatrix(Dimension);
            for (int i = 0; i < Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    m[i, j] = this[i, j];
                }
            }

            return m;
        }
    }
}
