using System;
using System.Collections.Generic;

namespace Melvovex.TotalStation.Calc.Resection.Math
{
    /// <summary>
    ///  Square sparse matrix in row-indexed storage: ija[1..n+1] hold the row pointers, followed by the column indices of each row;
    ///  sa[1..n] hold the diagonal, followed by the off-diagonal values in the order of their column indices.
    /// </summary>
    class SparseMatrix : Matrix
    {
        #region Construction
        // See constructor.
        private int[] ija;
        /// <summary>
        /// ija and sa always have the same length. Slot 0 holds the sentinels int.MaxValue and NaN,
        /// and sa[Dimension + 1] is NaN because that index is a row pointer in ija and has no value
        /// of its own.
        /// </summary>
        private double[] sa;

        /// <summary>
        /// Constructor used when dimension of sparse matrix is already flexible defined size.
        /// </summary>
        /// <param name="_ija">Map of column vecotrs with specials at [0] [1] and [dim+1]. </param>
        /// <param name="_sa">Map of values with specials at 0 and dim+1.</param>
        public SparseMatrix( IList<int> _ija, IList<double> _sa )
        {
            // Both lists must have equal length, because index k >= Dimension + 2 pairs a column
            // number in ija with its value in sa.
            if ( _ija == null || _sa == null || _ija.Count != _sa.Count )
            {
                throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
            }

            // The input is copied element by element into fresh arrays, so later changes to the
            // caller's lists do not reach this matrix.
            ija = new int[ _ija.Count ];
            sa = new double[ _ija.Count ];
            for ( int i = 0; i < _ija.Count; ++i )
            {
                ija[ i ] = _ija[ i ];
                sa[ i ] = _sa[ i ];
            }

            // At least ija[0] and ija[1] must exist before Dimension, which reads ija[1], can be
            // evaluated.
            if ( ija.Length < 2 )
            {
                throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
            }
            // ija[ija[1] - 1] is ija[Dimension + 1], the end pointer of the last row, and it must
            // equal the total length. For example, with Dimension 3 and 2 off-diagonals, ija[1] =
            // 5, ija[4] = 7 and Length = 7.
            if ( ija[ 1 ] > ija.Length || ija.Length != ija[ ija[ 1 ] - 1 ] )
            {
                throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
            }

            // vectors are sorted by rows.
            // vector entries are in bounds and in ascendent order.
            int rowStart = Dimension + 2;
            // Row pointers must not decrease and must stay within Dimension + 2 .. Length. The
            // range ija[i] .. ija[i + 1] - 1 is row i's off-diagonal block and is empty when the
            // two are equal.
            for ( int i = 1; i <= Dimension; ++i )
            {
                if ( ija[ i ] < rowStart )
                {
                    throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
                }
                rowStart = ija[ i ];
                if ( ija[ i ] < Dimension + 2 || ija[ i ] > ija.Length )
                {
                    throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
                }

                // Column numbers inside a row must be strictly increasing and 1-based. The binary
                // searches in the products rely on this ordering, and a duplicate column is
                // rejected here.
                int prev = 0;
                for ( int j = ija[ i ]; j <= ija[ i + 1 ] - 1; ++j )
                {
                    int k = ija[ j ];
                    if ( k <= prev )
                    {
                        throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
                    }
                    prev = k;
                    if ( k < 1 || k > Dimension )
                    {
                        throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
                    }
                }
            }

            // The sentinels are checked last, after the copy, so an input that is well formed but
            // lacks them is still rejected.
            if ( ija[ 0 ] != int.MaxValue || !double.IsNaN( sa[ 0 ] ) || !double.IsNaN( sa[ Dimension + 1 ] ) )
            {
                throw new ArgumentException( "SparseMatrix arrays filled incorrectly" );
            }
        }

        // Helper for constructing sparse matrices with unknown number of entries:
        private class SparseMatrixHelper
        {
            // Helps creating sparse matrices ... 
            // Note the peculiar sparse array properties:
            //   - rows are ordinally countable (not counting specials)
            //   - rows entries are sorted by columns
            //   - specials are ija[0] == MaxInt, sa[0] == Nan, sa[n+1] == Nan
            //   - the first matrix row is at ija[1]

            public readonly int RowOffset;
            /// <summary>
            /// The offsets are subtracted from incoming 0-based row and column numbers so that a
            /// quadrant or block is rebased to start at row and column 1.
            /// </summary>
            public readonly int ColOffset;

            List<int> ija;
            List<double> sa;
            int Dim;
            int k;
            int m_TargetRow;

            /// <summary>
            /// The diagonal starts as zeros rather than NaN, so a diagonal element that is never
            /// added reads as 0 and passes the constructor's checks.
            /// </summary>
            public SparseMatrixHelper( int dim, int rowOffset, int colOffset )
            {
                Dim = dim;
                RowOffset = rowOffset;
                ColOffset = colOffset;
                m_TargetRow = 1;
                CreateSparseArrays( dim, out ija, out sa );
                for ( int i = 1; i <= dim; ++i )
                {
                    sa[ i ] = 0d;
                }
                // k is the next free slot in ija and sa. It starts right after the row pointers,
                // so ija[1] = dim + 2 as the constructor requires.
                ija[ m_TargetRow ] = k = dim + 2;
            }

            /// <summary>
            /// The value is 0-based, and after n calls to AdvanceRow it equals n.
            /// InvertBlockDiagonal uses it as the column offset of the next block.
            /// </summary>
            public int CurrentRow
            {
                get { return m_TargetRow - 1; }
            }

            /// <summary>
            /// After the last row the pointer ija[Dim + 1] is written once. Further calls change
            /// nothing, which lets callers advance more rows than Dim without overrunning.
            /// </summary>
            public void AdvanceRow()
            {
                if ( m_TargetRow <= Dim )
                {
                    ++m_TargetRow;
                    ija[ m_TargetRow ] = k;
                }
            }

            /// <summary>
            /// Columns are inserted in ascending order within the current row, because the
            /// constructor rejects unordered rows. A column equal to the
            /// current 1-based row overwrites the diagonal instead of being appended.
            /// </summary>
            public void AddElement( int col, double val )
            {
                int c = col - ColOffset + 1;
                if ( m_TargetRow == c )
                {
                    sa[ m_TargetRow ] = val;
                }
                else
                {
                    int p = k;
                    while ( p > ija[ m_TargetRow ] && ija[ p - 1 ] > c )
                    {
                        --p;
                    }
                    ija.Insert( p, c );
                    sa.Insert( p, val );
                    ++k;
                }
            }

            /// <summary>
            /// Row pointers never written are still int.MaxValue from CreateSparseArrays. Each such
            /// pointer is replaced by the previous real pointer so that those rows come out empty.
            /// This assumes ija[1] was set, which the constructor does.
            /// </summary>
            public SparseMatrix SparceMatrix
            {
                get
                {
                    int max = int.MaxValue;
                    // Traversal runs up to Dim + 1 so that the closing pointer is also filled in.
                    // The constructor requires that pointer to equal the array length.
                    for ( int i = 1; i <= Dim + 1; ++i )
                    {
                        if ( ija[ i ] == int.MaxValue )
                        {
                            ija[ i ] = max;
                        }
                        else
                        {
                            max = ija[ i ];
                        }
                    }
                    return new SparseMatrix( ija, sa );
                }
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Each block is sizes[i] x sizes[i] along the diagonal, and the blocks are taken in order
        /// from row 1. On failure this returns null and marks the failing entry of sizes in place:
        /// -1 when a row holds more entries than fit in its block, -2 when the block is not
        /// positive definite. The caller's array is therefore modified.
        /// </summary>
        public SparseMatrix InvertBlockDiagonal( int[] sizes )
        {
            // blockStart holds cumulative sums. For sizes {2, 3} it is {0, 2, 5}, so block 1
            // covers 1-based rows 3..5.
            int[] blockStart = new int[ sizes.Length + 1 ];
            int idx = 0;
            int startAlt = 0;
            blockStart[ idx ] = startAlt;
            foreach ( int size in sizes )
            {
                // accumulate start positions
                startAlt += size;
                blockStart[ ++idx ] = startAlt;
            }

            // The blocks may cover fewer rows than Dimension. Any remaining rows receive no
            // entries from the helper and come out as zero rows with a zero diagonal.
            if ( Dimension < startAlt )
            {
                throw new ArgumentException( "Sizes[] specifies more blocks than the matrix has" );
            }

            bool e = false;
            SymmetricMatrix[] invBlock = new SymmetricMatrix[ sizes.Length ];

            for ( int blockIdx = 0; blockIdx < sizes.Length; ++blockIdx )
            {
                int blockSize = sizes[ blockIdx ];
                int start = blockStart[ blockIdx ] + 1;
                SymmetricMatrix sub = new SymmetricMatrix( blockSize );
                sub.SetAllElementsTo( 0d );
                int sizeMin1 = blockSize - 1;

                // load dense subMatrix into symmetric matrix indexed from (0;0)
                int rowBase = start;

                int rowStart = ija[ rowBase ];
                int rowEnd = ija[ rowBase + 1 ];

                // Row entries are assumed to lie within the block's own columns. The count check
                // only limits how many there are, and ija[j] - start maps a 1-based column to a
                // 0-based block index.
                for ( int row = 0; row < blockSize; ++row )
                {
                    // More than blockSize - 1 off-diagonals cannot belong to a blockSize-wide
                    // block. The break leaves this block unfilled, but later blocks are still
                    // examined, so several entries of sizes may be marked.
                    if ( rowEnd - rowStart > sizeMin1 )
                    {
                        e = true;
                        sizes[ blockIdx ] = -1;
                        break; // get out of here
                    }

                    sub[ row, row ] = sa[ rowBase ];
                    for ( int j = rowStart; j < rowEnd; ++j )
                    {
                        sub[ row, ija[ j ] - start ] = sa[ j ];
                    }

                    // advance row bounds
                    rowStart = rowEnd;
                    // rowBase advances to the next row, and the following pointer becomes the new
                    // end.
                    if ( row < sizeMin1 )
                    {
                        rowEnd = ija[ ++rowBase + 1 ];
                    }
                }

                if ( !e )
                {
                    if ( !sub.InversePositiveDefinite( out invBlock[ blockIdx ] ) )
                    {
                        e = true;
                        sizes[ blockIdx ] = -2;
                    }
                }
            }

            if ( e )
            {
                return null;
            }

            // The result is reassembled only if every block inverted. Each block's full dense
            // inverse, including exact zeros, is written as explicit entries.
            SparseMatrixHelper helper = new SparseMatrixHelper( this.Dimension, 0, 0 );

            foreach ( SymmetricMatrix block in invBlock )
            {
                int invBlockDim = block.Dimension;
                int start = helper.CurrentRow;

                for ( int row = 0; row < invBlockDim; ++row )
                {
                    for ( int col = 0; col < invBlockDim; ++col )
                    {
                        // Columns are shifted by the rows already emitted, which places the block
                        // on the diagonal. AddElement routes the block's own diagonal to the
                        // diagonal array.
                        helper.AddElement( col + start, block[ row, col ] );
                    }
                    helper.AdvanceRow();
                }
            }
            return helper.SparceMatrix;
        }

        /// <summary>
        /// This splits at row startRow and column startCol into four sparse matrices, each square
        /// with the larger of its two extents. sourceDimension may restrict the split to the first
        /// dim rows. Columns beyond dim are still routed by column and are not clipped.
        /// </summary>
        public void SplitIntoQuadrants(
            int? sourceDimension,
            int startRow,
            int startCol,
            out SparseMatrix a00,
            out SparseMatrix a01,
            out SparseMatrix a10,
            out SparseMatrix a11 )
        {
            int dim = sourceDimension == null
                ? Dimension
                : ( int ) sourceDimension;

            // Row and column offsets rebase each quadrant to start at 1. For example, with
            // startCol 2, column index 3 lands in a01 as 1-based column 2.
            SparseMatrixHelper res00 = new SparseMatrixHelper( System.Math.Max( startRow, startCol ), 0, 0 );
            SparseMatrixHelper res01 = new SparseMatrixHelper( System.Math.Max( startRow, dim - startCol ), 0, startCol );
            SparseMatrixHelper res10 = new SparseMatrixHelper( System.Math.Max( dim - startRow, startCol ), startRow, 0 );
            SparseMatrixHelper res11 = new SparseMatrixHelper( System.Math.Max( dim - startRow, dim - startCol ), startRow, startCol );

            for ( int i = 0; i < dim; ++i )
            {
                int j = i;
                // The source diagonal is routed like any other element. j equals i here, so it
                // becomes a diagonal of a00 or a11 only when the split is symmetric.
                double o = sa[ i + 1 ];
                if ( i < startRow )
                {
                    if ( j < startCol )
                    {
                        res00.AddElement( j, o );
                    }
                    else
                    {
                        res01.AddElement( j, o );
                    }
                }
                else if ( j < startCol )
                {
                    res10.AddElement( j, o );
                }
                else
                {
                    res11.AddElement( j, o );
                }

                for ( int a = ija[ i + 1 ]; a < ija[ i + 2 ]; ++a )
                {
                    j = ija[ a ] - 1;
                    o = sa[ a ];
                    if ( i < startRow )
                    {
                        if ( j < startCol )
                        {
                            res00.AddElement( j, o );
                        }
                        else
                        {
                            res01.AddElement( j, o );
                        }
                    }
                    else if ( j < startCol )
                    {
                        res10.AddElement( j, o );
                    }
                    else
                    {
                        res11.AddElement( j, o );
                    }
                }

                // The top quadrants advance on every row, including rows past startRow, and the
                // bottom ones advance only from startRow on. Extra advances on the top quadrants
                // are ignored once they reach their dimension.
                res00.AdvanceRow();
                res01.AdvanceRow();
                if ( i >= startRow )
                {
                    res10.AdvanceRow();
                    res11.AdvanceRow();
                }
            }

            a00 = res00.SparceMatrix;
            a01 = res01.SparceMatrix;
            a10 = res10.SparceMatrix;
            a11 = res11.SparceMatrix;
        }

        /// <summary>
        /// Use scaling factor -1 on all values, both diagonal and matrix.
        /// </summary>
        public void Negate()
        {
            // Both sentinel NaNs are negated as well, and a negated NaN is still NaN, so the
            // constructor's checks continue to hold.
            for ( int i = 0; i < sa.Length; ++i )
            {
                sa[ i ] = -sa[ i ];
            }
        }

        // Helper for Copy
        private static void MatrixToArrays( Matrix from, double thresh, out List<int> ija, out List<double> sa )
        {
            // Only square, non-empty matrices with a non-negative threshold are accepted.
            if ( from.Columns != from.Rows || thresh < 0 )
            {
                throw new ArgumentException();
            }
            if ( from.Columns < 1 )
            {
                throw new ArgumentException();
            }

            int dim = from.Columns;

            CreateSparseArrays( dim, out ija, out sa );

            // Fill diagonal, as it seems to be the convention in this routine.
            for ( int row = 1; row <= dim; ++row )
            {
                // The diagonal is always stored as given, even when it is zero or below thresh.
                // Only off-diagonals are filtered.
                sa[ row ] = from.Get( row - 1, row - 1 );
            }
            ija[ 1 ] = dim + 2;

            // counter is the slot of the last written element. It starts at dim + 1 so that the
            // first off-diagonal lands at dim + 2, and ija[row + 1] = counter + 1 points past the
            // row.
            int counter = dim + 1;
            for ( int row = 1; row <= dim; ++row )
            {
                for ( int column = 1; column <= dim; ++column )
                {
                    // Elements equal to thresh are dropped, because the comparison is strictly
                    // greater.
                    if ( System.Math.Abs( from.Get( row - 1, column - 1 ) ) > thresh && row != column )
                    {
                        ++counter;
                        sa.Add( ( from.Get( row - 1, column - 1 ) ) );
                        ija.Add( column );
                    }
                }
                ija[ row + 1 ] = counter + 1;
            }
        }

        // Copy constructor equivalent 
        public static SparseMatrix Copy( Matrix from, double thresh )
        {
            List<int> _ija;
            List<double> _sa;
            MatrixToArrays( from, thresh, out _ija, out _sa );
            return new SparseMatrix( _ija, _sa );
        }
        #endregion

        #region Property access

        // we don't support direct setting of single elements. Any structural fiddling
        // requires to build a new structure. Use SparceMatrix Copy( Matrix from, double thresh)

        public override int Rows { get { return Dimension; } }

        public override int Columns { get { return Dimension; } }

        public override double Get( int row, int column )
        {
            return this[ row, column ];
        }

        public int Dimension
        {
            // Dimension derives entirely from the first row pointer, so ija[1] must always be dim
            // + 2.
            get { return ija[ 1 ] - 2; }
        }

        // Read element.
        public double this[ int row, int column ]
        {
            get
            {
                if ( row < 0 || row >= Dimension || column < 0 || column >= Dimension )
                {
                    throw new ArgumentException();
                }
                row++;
                column++;
                if ( row == column ) return sa[ row ];
                // This is a linear scan over the row. Its cost grows with the row's fill.
                for ( int i = ija[ row ]; i <= ija[ row + 1 ] - 1; ++i )
                {
                    if ( ija[ i ] == column ) return sa[ i ];
                }
                return 0d;
            }
        }

        #endregion

        #region Arithmetic

        public override Object Clone()
        {
            return new SparseMatrix(
              ( int[] ) ija.Clone(),
              ( double[] ) sa.Clone() );
        }

        /// <summary>
        /// The transpose is built by scanning every row for each target row, which takes O(n^2 + n
        /// * nnz) time. Because source rows are visited in ascending order, each new row's columns
        /// come out sorted.
        /// </summary>
        public SparseMatrix TransposedSparse
        {
            get
            {
                List<int> _ija;
                List<double> _sa;

                CreateSparseArrays( Dimension, out _ija, out _sa );
                // The transpose keeps the same dimension, so its first row pointer equals the
                // source's.
                int cursor = _ija[ 1 ] = ija[ 1 ];

                // Prepare lists of column indices for each row.
                List<int>[] colData = new List<int>[ Dimension ];
                List<double>[] valData = new List<double>[ Dimension ];
                for ( int row = 1; row < Dimension + 1; ++row )
                {
                    List<int> cdata = colData[ row - 1 ] = new List<int>();
                    List<double> vdata = valData[ row - 1 ] = new List<double>();
                    for ( int sep = 1; sep <= Dimension; ++sep )
                    {
                        if ( sep == row ) // fill diagonal
                        {
                            _sa[ sep ] = sa[ sep ];
                        }
                        for ( int rptr = ija[ sep ]; rptr < ija[ sep + 1 ]; ++rptr )
                        {
                            if ( ija[ rptr ] == row )
                            {
                                cdata.Add( sep );
                                vdata.Add( sa[ rptr ] );
                            }
                        }
                    }
                }
                // fill sparse row lists, increment cursor and row pointers
                for ( int row = 0; row < Dimension; ++row )
                {
                    List<int> cdata = colData[ row ];
                    List<double> vdata = valData[ row ];
                    for ( int cfill = 0; cfill < cdata.Count; ++cfill )
                    {
                        _ija.Add( cdata[ cfill ] );
                        _sa.Add( vdata[ cfill ] );
                        ++cursor;
                    }
                    // _ija[row + 2] is the end pointer of 1-based row row + 1, which is also the
                    // start of the next row.
                    _ija[ row + 2 ] = cursor;
                }

                return new SparseMatrix( _ija, _sa );
            }
        }

        /// <summary>
        /// Entries 0..dim + 1 are preset to the sentinels. Callers overwrite the diagonal and the
        /// row pointers, and every untouched slot stays int.MaxValue or NaN so that misses can be
        /// detected.
        /// </summary>
        private static void CreateSparseArrays( int dim, out List<int> ija, out List<double> sa )
        {
            ija = new List<int>();
            sa = new List<double>();

            for ( int i = 0; i <= dim + 1; ++i )
            {
                ija.Add( int.MaxValue );
                sa.Add( double.NaN );
            }
        }

        /// <summary>
        /// Multiply two matrix and keep the result sparse up to a predefined threshold f (i.e. epsilon).
        /// </summary>
        /// <param name="A">Sparse matrix to be multiplied from left</param>
        /// <param name="B">Sparse matrix, to be transposed for multiplication from right</param>
        /// <param name="thresh">epsilon:  Sparsity threshold for off-diagonals in result</param>
        /// <returns>The resulting sparse matrix</returns>
        public static SparseMatrix A_times_Bt( SparseMatrix A, SparseMatrix B, double thresh )
        {
            // The result is square in A's dimension. B must have at least that dimension, or the
            // overload throws.
            return A_times_Bt( A, B, A.Dimension, A.Dimension, thresh );
        }

        /// <summary>
        /// This computes (A * B^T) restricted to the top-left result_rows x result_columns block,
        /// padded to a square of the larger size. Row r of A is dotted with row c of B, counting
        /// both diagonals as entries of those rows.
        /// </summary>
        public static SparseMatrix A_times_Bt(
          SparseMatrix A, SparseMatrix B,
          int result_rows, int result_columns,
          double thresh )
        {
            if (
              result_rows > A.Dimension ||
              result_columns > B.Dimension ||
              result_rows < 0 ||
              result_columns < 0 ||
              thresh < 0 )
            {
                throw new ArgumentException();
            }
            // For example, 2 rows and 4 columns give a 4x4 result whose rows 3 and 4 are empty
            // with a zero diagonal.
            int result_dim = System.Math.Max( result_rows, result_columns );

            List<int> ija;
            List<double> sa;
            CreateSparseArrays( result_dim, out ija, out sa );

            // set starting point of column vector
            ija[ 1 ] = result_dim + 2;
            int current_position_ija = result_dim + 2;

            Dictionary<int, List<int>> col_entries_all = new Dictionary<int, List<int>>();
            Dictionary<int, List<double>> val_entries_all = new Dictionary<int, List<double>>();

            // columns are _not_ sorted, therefore we need addtional temporary housing ...
            for ( int i = 1; i <= result_rows; ++i )
            {
                col_entries_all.Add( i, new List<int>() );
                val_entries_all.Add( i, new List<double>() );
            }

            // calculate result of left_of_nindte*right_trans  ahora
            for ( int resultRow = 1; resultRow < result_rows + 1; ++resultRow )
            {
                for ( int resultColumn = 1; resultColumn <= result_columns; ++resultColumn )
                {
                    // diagonal of the result (holding data of any degeneracy eventually) is treated separate:
                    double resultValue = ( resultRow == resultColumn )
                      ? A.sa[ resultRow ] * B.sa[ resultColumn ]
                      : 0.0d;

                    SparseMatrix left = A;
                    SparseMatrix right = B;

                    int ptrLeft = A.ija[ resultRow ];
                    int iptrLeftLast = A.ija[ resultRow + 1 ] - 1;

                    int ptrRight = B.ija[ resultColumn ];
                    int ptrRightLast = B.ija[ resultColumn + 1 ] - 1;

                    int resRowEmul = resultRow;
                    int resColEmul = resultColumn;

                    // smaller vector is outer loop for speed considerations
                    if ( iptrLeftLast - ptrLeft > ptrRightLast - ptrRight )
                    {
                        SparseMatrix tmpSM = left; left = right; right = tmpSM;
                        int ptmp = ptrLeft; ptrLeft = ptrRight; ptrRight = ptmp;
                        int lastTmp = iptrLeftLast; iptrLeftLast = ptrRightLast; ptrRightLast = lastTmp;
                        int tmpRes = resRowEmul; resRowEmul = resColEmul; resColEmul = tmpRes;
                    }

                    // only parse outer vector if resRowEmul is included:
                    if ( ptrRight <= ptrRightLast )
                    {
                        int ptrRightMinValue = right.ija[ ptrRight ];
                        int ptrRightMaxValue = right.ija[ ptrRightLast ];
                        if ( resRowEmul >= ptrRightMinValue && resRowEmul <= ptrRightMaxValue )
                        {
                            // pick innner product case:
                            if ( ptrRightMinValue == resRowEmul )
                            {
                                resultValue += left.sa[ resRowEmul ] * right.sa[ ptrRight ];
                            }
                            else if ( ptrRightMaxValue == resRowEmul )
                            {
                                resultValue += left.sa[ resRowEmul ] * right.sa[ ptrRightLast ];
                            }
                            else
                            {
                                // find item by means of bisection ----------------------------
                                int ptrLowSearch = ptrRight;
                                int ptrHighSearch = ptrRightLast;

                                // The search stops when the midpoint stops moving. When the column
                                // is absent, nothing is added.
                                int ptrLowSearchLast, ptrShootVector = ( ptrHighSearch + ptrLowSearch ) / 2;
                                do
                                {
                                    int Bij = right.ija[ ptrShootVector ];
                                    if ( Bij == resRowEmul )
                                    {
                                        // resultValue += A_ij*B_ij
                                        resultValue += left.sa[ resRowEmul ] * right.sa[ ptrShootVector ];
                                        // found
                                        break;
                                    }
                                    else if ( Bij > resRowEmul )
                                    {
                                        // set bisection limts ...
                                        ptrHighSearch = ptrShootVector;
                                        // last shoot has remaining lower vector, remember it is not selected
                                    }
                                    else
                                    {
                                        ptrLowSearch = ptrShootVector;
                                        // current shoot has remaining upper vector
                                    }
                                    ptrLowSearchLast = ptrShootVector;
                                    ptrShootVector = ( ptrHighSearch + ptrLowSearch ) / 2;
                                } //again
                                while ( ptrShootVector != ptrLowSearchLast );
                                // tried next shoot
                            }
                            // search for smaller vector (separate bisection search):
                        }
                    }

                    // locate and return index logarthmically
                    int clsb = ptrRight;
                    bool isFirst = true;
                    while ( ptrLeft <= iptrLeftLast )
                    {
                        int Aji = left.ija[ ptrLeft ];
                        if ( Aji != resColEmul )
                        {
                            // The bisection runs only for the first off-diagonal of the left row,
                            // to position clsb near it. Later entries use the linear forward walk.
                            if ( isFirst )
                            {
                                isFirst = false;
                                int clsBij = right.ija[ ptrRight ];
                                int chsBij = right.ija[ ptrRightLast ];
                                if ( Aji >= clsBij && Aji <= chsBij )
                                {
                                    // innner product case
                                    if ( clsBij == Aji )
                                    {
                                        clsb = ptrRight;
                                    }
                                    else if ( chsBij == Aji )
                                    {
                                        clsb = ptrRightLast;
                                    }
                                    else
                                    {
                                        // find item by means of bisection ----------------------------
                                        int chs = ptrRight; int cls = ptrRightLast;
                                        int hop;
                                        int rack_before = ( cls + chs ) / 2;
                                        do
                                        {
                                            int Bij = right.ija[ rack_before ];
                                            if ( Bij == Aji )
                                            {   // found entry at position rack_before, break
                                                clsb = rack_before;
                                                break;
                                            }
                                            else if ( Bij > Aji )
                                            {
                                                cls = rack_before; // set bisection limts ...
                                                                   // last shoot has remaining lower vector, remember it is not selected
                                            }
                                            else
                                            {
                                                // clsb trails the last position below Aji, so the
                                                // forward walk starts at or before the match.
                                                clsb = chs = rack_before;
                                                // current shoot has remaining upper vector
                                            }
                                            hop = rack_before; rack_before = ( cls + chs ) / 2;
                                        } //again
                                        while ( rack_before != hop ); // tried next shoot
                                    }
                                }
                            }

                            // search max for smaller vector
                            while ( clsb <= ptrRightLast )
                            {
                                int pingpong = right.ija[ clsb ];
                                if ( pingpong < Aji )
                                {
                                    ++clsb;
                                    continue;
                                }
                                else if ( pingpong == Aji )
                                {
                                    resultValue += left.sa[ ptrLeft ] * right.sa[ clsb++ ];
                                }
                                break;
                            } // following vector
                        } // if
                        else
                        {   // entry meets the diagonal of the other vector
                            // A left column equal to the other side's index meets that side's
                            // diagonal, which is stored outside the off-diagonal list.
                            resultValue += left.sa[ ptrLeft ] * right.sa[ resColEmul ];
                        }
                        // forward to next item
                        ++ptrLeft;
                    }  // fast item

                    // store resultValue
                    if ( resultRow == resultColumn )
                    { // store diagonal
                        sa[ resultRow ] = resultValue;
                    }
                    // check against epsilon and store off diagonal into helper.
                    else if ( System.Math.Abs( resultValue ) > thresh )
                    {
                        val_entries_all[ resultRow ].Add( resultValue );
                        col_entries_all[ resultRow ].Add( resultColumn );
                    }
                }
                // initialize NaN by setting to zero
                if ( double.IsNaN( sa[ resultRow ] ) ) sa[ resultRow ] = 0.0;
            }

            // fill helpers into target, unsorted off-diagonals have to be satisfied in while loop ...
            for ( int w = 1; w <= result_rows; ++w )
            { // append and fix,  next row wait for time being
                sa.AddRange( val_entries_all[ w ] );
                ija.AddRange( col_entries_all[ w ] );

                // count memory advance
                current_position_ija += val_entries_all[ w ].Count;
                ija[ w + 1 ] = current_position_ija;

            } // not that next rows aren't set yet so this is safe

            // in case we got less rows than allocated guess dim with comsumed rows, advance to max dimension by means of ija[w+1]
            for ( int w = result_rows + 1; w <= result_dim; ++w )
            {
                // setting value ...
                if ( ija[ w + 1 ] != int.MaxValue )
                {   // failed in ija[result_rows+1]
                    throw new InvalidOperationException();
                }

                ija[ w + 1 ] = current_position_ija;

                if ( !double.IsNaN( sa[ w ] ) )
                { // failed in sa[result_rows+1]
                    throw new InvalidOperationException();
                }
                sa[ w ] = 0d;
            }
            return new SparseMatrix( ija, sa );
        }

        /// <summary>
        /// Multiply two matrix and keep the result sparse up to a predefined threshold f (i.e. epsilon).
        /// </summary>
        /// <param name="A">Sparse matrix to be multiplied from left</param>
        /// <param name="B">Symmetric matrix, to be transposed for multiplication from right</param>
        /// <param name="result_rows">Row dimension of desired result matrix</param>
        /// <param name="result_columns">Column dimension of desired result matrix</param>
        /// <param name="thresh">epsilon:  Sparsity threshold for off-diagonals in result</param>
        /// <returns>The resulting sparse matrix</returns>
        public static SparseMatrix A_times_Bt(
          SparseMatrix A, SymmetricMatrix B,
          int result_rows, int result_columns,
          double thresh )
        {
            if ( result_rows > A.Dimension || result_columns > B.Dimension || result_rows < 0 || result_columns < 0 || thresh < 0 )
            {
                throw new ArgumentException();
            }

            int result_dim = System.Math.Max( result_rows, result_columns );

            List<int> ija;
            List<double> sa;
            CreateSparseArrays( result_dim, out ija, out sa );

            // set starting point of column vector
            ija[ 1 ] = result_dim + 2;
            int current_position_ija = result_dim + 2;

            Dictionary<int, List<int>> col_entries_all = new Dictionary<int, List<int>>();
            Dictionary<int, List<double>> val_entries_all = new Dictionary<int, List<double>>();

            // columns are _not_ sorted, therefore we need addtional temporary housing ...
            for ( int i = 1; i <= result_rows; ++i )
            {
                col_entries_all.Add( i, new List<int>() );
                val_entries_all.Add( i, new List<double>() );
            }

            // calculate result of left_off_diag*right_trans_diag (as this is actually XYt)
            for ( int resultRow = 1; resultRow < result_rows + 1; ++resultRow )
            {
                for ( int resultColumn = 1; resultColumn <= result_columns; ++resultColumn )
                {
                    // diagonal is A*B and is treated separate:
                    double resultValue = ( resultRow > B.Dimension ) // in case x > y
                      ? 0.0d                                         // since diagonals do not count up: diagonal would be Aii * Bii (not there)
                      : A.sa[ resultRow ] * B[ resultColumn - 1, resultRow - 1 ];

                    int ptrLeft = A.ija[ resultRow ];

                    int ptrRight = ptrLeft;
                    int ptrRightLast = A.ija[ resultRow + 1 ] - 1;

                    while ( ptrRight <= ptrRightLast )
                    {
                        resultValue += A.sa[ ptrRight ] * B[ resultColumn - 1, A.ija[ ptrRight ] - 1 ];
                        ++ptrRight;
                    }

                    // store resultValue
                    if ( resultRow == resultColumn )
                    { // store diagonal
                        sa[ resultRow ] = resultValue;
                    }
                    // check against epsilon and store off diagonal into helper.
                    else if ( System.Math.Abs( resultValue ) > thresh )
                    {
                        val_entries_all[ resultRow ].Add( resultValue );
                        col_entries_all[ resultRow ].Add( resultColumn );
                    }
                }
                // initialize NaN by setting to zero
                if ( double.IsNaN( sa[ resultRow ] ) ) sa[ resultRow ] = 0.0;
            }

            // fill helpers into target, unsorted off-diagonals have to be satisfied in while loop ...
            for ( int w = 1; w <= result_rows; ++w )
            { // append and fix,  next row wait for time being
                sa.AddRange( val_entries_all[ w ] );
                ija.AddRange( col_entries_all[ w ] );

                // count memory advance
                current_position_ija += val_entries_all[ w ].Count;
                ija[ w + 1 ] = current_position_ija;

            } // not that next rows aren't set yet so this is safe

            // in case we got less rows than allocated guess dim with comsumed rows, advance to max dimension by means of ija[w+1]
            for ( int w = result_rows + 1; w <= result_dim; ++w )
            {
                // setting value ...
                if ( ija[ w + 1 ] != int.MaxValue )
                {   // failed in ija[result_rows+1]
                    throw new InvalidOperationException();
                }

                ija[ w + 1 ] = current_position_ija;

                if ( !double.IsNaN( sa[ w ] ) )
                { // failed in sa[result_rows+1]
                    throw new InvalidOperationException();
                }
                sa[ w ] = 0d;
            }
            return new SparseMatrix( ija, sa );
        }


        /// <summary>
        /// Calculates C * transpose( I - A * transpose(B) ) for the dimension of target left after foldingPoint
        /// and stores the lower triangle into target, starting at index foldingPoint - 1.
        /// </summary>
        /// <param name="A">Sparse matrix to be multiplied from left</param>
        /// <param name="B">Sparse matrix, to be transposed for multiplication from right</param>
        /// <param name="C">Sparse matrix multiplied into the result</param>
        /// <param name="target">Symmetric matrix receiving the result</param>
        /// <param name="foldingPoint">Offset of the result within target</param>
        /// <param name="thresh">Must not be negative</param>
        public static void C_times_IminusAtimesBtt( SparseMatrix A, SparseMatrix B, SparseMatrix C, SymmetricMatrix target, int foldingPoint, double thresh )
        {
            // Idea: Result is symmetric, we save half of the iterations 

            int result_dim = target.Dimension - foldingPoint;
            if ( result_dim > A.Dimension || result_dim > B.Dimension || result_dim < 0 || thresh < 0 )
            {
                throw new ArgumentException();
            }
            // aware: we cache !

            --foldingPoint; // make zero space

            for ( int result_row_i = 1; result_row_i < result_dim + 1; ++result_row_i )
            {
                // retVal is 1-based. Slot 0 is unused, so C's 1-based column numbers index it
                // directly.
                double[] retVal = new double[ result_dim + 1 ];
                for ( int result_column_j = 1; result_column_j <= result_dim; ++result_column_j )
                {
                    // diagonal is I - A*B and is treated separate:
                    double resultValue = ( result_row_i == result_column_j )
                      ? 1.0d - A.sa[ result_row_i ] * B.sa[ result_column_j ]
                      : 0.0d;

                    SparseMatrix left = A;
                    SparseMatrix right = B;

                    int ptrLeft = A.ija[ result_row_i ];
                    int iptrLeftLast = A.ija[ result_row_i + 1 ] - 1;

                    int ptrRight = B.ija[ result_column_j ];
                    int ptrRightLast = B.ija[ result_column_j + 1 ] - 1;

                    int resRowEmul = result_row_i;
                    int resColEmul = result_column_j;

                    // smaller vector is outer loop for speed considerations
                    if ( iptrLeftLast - ptrLeft > ptrRightLast - ptrRight )
                    {
                        SparseMatrix tmpSM = left; left = right; right = tmpSM;
                        int ptmp = ptrLeft; ptrLeft = ptrRight; ptrRight = ptmp;
                        int lastTmp = iptrLeftLast; iptrLeftLast = ptrRightLast; ptrRightLast = lastTmp;
                        int tmpRes = resRowEmul; resRowEmul = resColEmul; resColEmul = tmpRes;
                    }
                    if ( ptrRight <= ptrRightLast )
                    {
                        int ptrRightMinValue = right.ija[ ptrRight ];
                        int ptrRightMaxValue = right.ija[ ptrRightLast ];
                        if ( resRowEmul >= ptrRightMinValue && resRowEmul <= ptrRightMaxValue )
                        {
                            // pick innner product case:
                            if ( ptrRightMinValue == resRowEmul )
                            {
                                resultValue -= left.sa[ resRowEmul ] * right.sa[ ptrRight ];// treat first 
                            }
                            else if ( ptrRightMaxValue == resRowEmul )
                            {
                                resultValue -= left.sa[ resRowEmul ] * right.sa[ ptrRightLast ];
                            }
                            else
                            {
                                // find item by means of bisection ----------------------------
                                int ptrLowSearch = ptrRight;
                                int ptrHighSearch = ptrRightLast;

                                int ptrLowSearchLast, ptrShootVector = ( ptrHighSearch + ptrLowSearch ) / 2;
                                do
                                {
                                    int Bij = right.ija[ ptrShootVector ];
                                    if ( Bij == resRowEmul )
                                    {
                                        // found
                                        // resultValue -= A_ij*B_ij
                                        resultValue -= left.sa[ resRowEmul ] * right.sa[ ptrShootVector ]; break;
                                    }
                                    else if ( Bij > resRowEmul )
                                    {
                                        // set bisection limts ...
                                        ptrHighSearch = ptrShootVector;
                                        // last shoot has remaining lower vector, remember it is not selected
                                    }
                                    else
                                    {
                                        ptrLowSearch = ptrShootVector;
                                        // current shoot has remaining upper vector
                                    }
                                    ptrLowSearchLast = ptrShootVector;
                                    ptrShootVector = ( ptrHighSearch + ptrLowSearch ) / 2;
                                } //again
                                while ( ptrShootVector != ptrLowSearchLast );
                                // tried next shoot
                            }
                            // search for smaller vector (separate bisection search):
                        }
                    }
                    // locate and return index logarthmically
                    int clsb = ptrRight;
                    bool isFirst = true;
                    while ( ptrLeft <= iptrLeftLast )
                    {
                        int Aji = left.ija[ ptrLeft ];
                        if ( Aji != resColEmul )
                        {
                            if ( isFirst )
                            {
                                isFirst = false;
                                int clsBij = right.ija[ ptrRight ];
                                int chsBij = right.ija[ ptrRightLast ];
                                if ( Aji >= clsBij && Aji <= chsBij )
                                {
                                    // innner product case
                                    if ( clsBij == Aji )
                                    {
                                        clsb = ptrRight;
                                    }
                                    else if ( chsBij == Aji )
                                    {
                                        clsb = ptrRightLast;
                                    }
                                    else
                                    {
                                        // find item by means of bisection ----------------------------
                                        int chs = ptrRight; int cls = ptrRightLast;
                                        int hop;
                                        int rack_before = ( cls + chs ) / 2;
                                        do
                                        {
                                            int Bij = right.ija[ rack_before ];
                                            if ( Bij == Aji )
                                            {   // found entry at position rack_before, break
                                                clsb = rack_before;
                                                break;
                                            }
                                            else if ( Bij > Aji )
                                            {
                                                cls = rack_before; // set bisection limts ...
                                                                   // last shoot has remaining lower vector, remember it is not selected
                                            }
                                            else
                                            {
                                                clsb = chs = rack_before;
                                                // current shoot has remaining upper vector
                                            }
                                            hop = rack_before; rack_before = ( cls + chs ) / 2;
                                        } //again
                                        while ( rack_before != hop ); // tried next shoot
                                    }
                                }
                            }
                            // search max for smaller vector
                            while ( clsb <= ptrRightLast )
                            {
                                int pingpong = right.ija[ clsb ];
                                if ( pingpong < Aji )
                                {
                                    ++clsb;
                                    continue;
                                }
                                else if ( pingpong == Aji )
                                {
                                    resultValue -= left.sa[ ptrLeft ] * right.sa[ clsb++ ];
                                }
                                break;
                            } // following vector
                        } // if
                        else
                        {   // entry meets the diagonal of the other vector
                            resultValue -= left.sa[ ptrLeft ] * right.sa[ resColEmul ];
                        }
                        // forward to next item
                        ++ptrLeft;
                    }  // fast item
                    retVal[ result_column_j ] = resultValue;
                }
                // lastIdx is the target column for this result row, and row result_row_j always
                // satisfies result_row_j >= result_row_i, so writes stay in the lower triangle.
                int lastIdx = result_row_i + foldingPoint;
                // cache result and store advancing diagonal
                for ( int result_row_j = result_row_i; result_row_j <= result_dim; ++result_row_j )
                {
                    // This is row result_row_j of C dotted with row i of I - A * B^T, which gives
                    // element (j, i) of C * (I - A * B^T)^T.
                    double intval = C.sa[ result_row_j ] * retVal[ result_row_j ];
                    int ptrLeft = C.ija[ result_row_j ];
                    for ( int ptrRight = C.ija[ result_row_j + 1 ] - 1; ptrLeft <= ptrRight; ++ptrLeft )
                    {
                        intval += C.sa[ ptrLeft ] * retVal[ C.ija[ ptrLeft ] ];
                    }

                    target[ result_row_j + foldingPoint, lastIdx ] = intval;
                }
            }
        }


        /// <summary>
        ///  Multiply sparse matrix by vector, treat special cases of vector length and resulting vector dimenions.
        /// </summary>
        /// <param name="A">Sparse SquareMatrix with implicit independent diagonal element.</param>
        /// <param name="V">Vector: vector to be post multiplied into SparseMatrice. V dimension must be smaller or equivalent to A in width.</param>
        /// <returns>Vector: Result of MultiplyRight. </returns>
        public static Vector A_times_V( SparseMatrix A, Vector V )
        {
            return A_times_V( A, V.Dimension, A.Dimension, V );
        }

        /// <summary>
        /// Only the first aWidth columns of A are used, because V has that length. Since each row's
        /// columns ascend, the inner loop can stop at the first column beyond aWidth.
        /// </summary>
        public static Vector A_times_V( SparseMatrix A, int aWidth, int resultRows, Vector V )
        {
            if ( aWidth != V.Dimension || aWidth > A.Dimension || resultRows > A.Dimension )
            {
                throw new ArgumentException();
            }
            Vector result = new Vector( resultRows );
            for ( int i = 1; i < resultRows + 1; ++i )
            {
                // Rows past aWidth have no matching V entry for the diagonal, so they start at 0.
                if ( i <= aWidth )
                {
                    result[ i - 1 ] = A.sa[ i ] * V[ i - 1 ];
                }
                else
                {
                    result[ i - 1 ] = 0d;
                }
                for ( int j = A.ija[ i ]; j <= A.ija[ i + 1 ] - 1; ++j )
                {
                    int k = A.ija[ j ];
                    if ( k > aWidth ) break;
                    result[ i - 1 ] += A.sa[ j ] * V[ k - 1 ];
                }
            }
            return result;
        }

        /// <summary>
        /// Calculate A + B or A - B, limited to result_rows rows and result_columns columns.
        /// Off-diagonal elements present in both matrices are dropped if the absolute result does not exceed thresh.
        /// </summary>
        /// <param name="A">Left operand.</param>
        /// <param name="subtraction">True to subtract B, false to add it.</param>
        /// <param name="B">Right operand.</param>
        /// <param name="result_rows">Row dimension of the result.</param>
        /// <param name="result_columns">Column dimension of the result.</param>
        /// <param name="thresh">Sparsity threshold.</param>
        public static SparseMatrix A_plus_B( SparseMatrix A, bool subtraction, SparseMatrix B, int result_rows, int result_columns, double thresh )
        {
            if ( result_rows > A.Dimension || result_columns > B.Dimension || result_rows < 0 || result_columns < 0 || thresh < 0 )
            {
                throw new ArgumentException();
            }
            // Rows past result_rows stay empty. Their diagonals remain NaN from
            // CreateSparseArrays.
            int result_dim = System.Math.Max( result_columns, result_rows );

            List<int> ija;
            List<double> sa;
            CreateSparseArrays( result_dim, out ija, out sa );
            ija[ 1 ] = result_dim + 2;
            int current_position_ija = result_dim + 2;

            List<int>[] col_entries_all = new List<int>[ result_dim ];
            List<double>[] val_entries_all = new List<double>[ result_dim ];
            for ( int result_row_i = 1; result_row_i < result_rows + 1; ++result_row_i )
            {
                List<int> col_entries = col_entries_all[ result_row_i - 1 ] = new List<int>();
                List<double> val_entries = val_entries_all[ result_row_i - 1 ] = new List<double>();
                // diagonal: A +/- B
                sa[ result_row_i ] = subtraction ? A.sa[ result_row_i ] - B.sa[ result_row_i ] : A.sa[ result_row_i ] + B.sa[ result_row_i ];

                // find section where the subtraction _can_ take place: iterate over A vector
                int ptrLeft = A.ija[ result_row_i ];
                int last = A.ija[ result_row_i + 1 ] - 1;

                int ptrRight = B.ija[ result_row_i ];
                int lastRight = B.ija[ result_row_i + 1 ] - 1;

                int Aji = -1;
                int Bji = -1;
                bool hasAFin = false;
                bool hasBFin = false;
                while ( true )
                {
                    if ( !hasAFin )
                    {
                        if ( ptrLeft > last )
                        {
                            Aji = int.MaxValue;
                            hasAFin = true;
                        }
                        else
                        {
                            // Columns beyond result_columns end the row, which relies on the
                            // ascending column order.
                            Aji = A.ija[ ptrLeft ]; if ( Aji > result_columns )
                            {
                                Aji = int.MaxValue;
                                hasAFin = true;
                            }
                        }
                    }
                    if ( !hasBFin )
                    {
                        // find section where the subtraction _can_ take place: iterate over  B
                        if ( ptrRight > lastRight )
                        {
                            Bji = int.MaxValue;
                            hasBFin = true;
                        }
                        else
                        {
                            Bji = B.ija[ ptrRight ];
                            if ( Bji > result_columns )
                            {
                                Bji = int.MaxValue;
                                hasBFin = true;
                            }
                        }
                    }
                    // A matched column is kept only if the sum exceeds thresh. Entries found in
                    // only one operand are kept unfiltered.
                    if ( !hasAFin && !hasBFin && Aji == Bji )
                    {
                        double value = subtraction ? A.sa[ ptrLeft ] - B.sa[ ptrRight ] : A.sa[ ptrLeft ] + B.sa[ ptrRight ];
                        if ( System.Math.Abs( value ) > thresh )
                        {
                            val_entries.Add( value );
                            col_entries.Add( Aji );
                        }
                        ++ptrLeft;
                        ++ptrRight;
                    }
                    else if ( !hasAFin && Aji < Bji )
                    {
                        val_entries.Add( A.sa[ ptrLeft ] );
                        col_entries.Add( Aji );
                        ++ptrLeft;
                    }
                    else if ( hasBFin )
                    {
                        break;
                    }
                    else
                    {
                        val_entries.Add( subtraction ? -B.sa[ ptrRight ] : B.sa[ ptrRight ] );
                        col_entries.Add( Bji );
                        ++ptrRight;
                    }
                }
                // result has to be copied into sparse vector
            }

            // fill helper data ...
            for ( int w = 0; w < result_dim; ++w )
            {
                List<int> col_entries = col_entries_all[ w ];
                List<double> val_entries = val_entries_all[ w ];

                // adding all colums at row ...
                for ( int colum_col = 0; col_entries != null && colum_col < col_entries.Count; ++colum_col )
                {
                    ija.Add( col_entries[ colum_col ] );
                    sa.Add( val_entries[ colum_col ] );
                    ++current_position_ija;
                } // not that next rows aren't set yet so this is safe
                ija[ w + 2 ] = current_position_ija;
            }

            return new SparseMatrix( ija, sa );
        }

        /// <summary>
        /// This is a dense Cholesky factorisation of the leading resultDimension x resultDimension
        /// block, reading elements through the indexer. Only the lower triangle of L is read, and
        /// the upper elements this[i, j] are read for j &gt; i, so the block is assumed symmetric.
        /// It returns false, with L null, as soon as a pivot is &lt;= 0, meaning the block is not
        /// positive definite.
        /// </summary>
        public bool CholeskyDecomposition( int resultDimension, out LowerTriangleMatrix L )
        {
            LowerTriangleMatrix retVal = new LowerTriangleMatrix( resultDimension );

            // SPARSE
            for ( int i = 0; i < resultDimension; ++i )
            {
                double sum = this[ i, i ];

                // The pivot is a[i, i] minus the sum of L[i, k]^2 for k < i.
                for ( int k = i - 1; k >= 0; --k )
                {
                    sum -= retVal[ i, k ] * retVal[ i, k ];
                }

                if ( sum <= 0d )
                {
                    L = null; return false; // unsuccesfull
                }
                retVal[ i, i ] = System.Math.Sqrt( sum );

                // Column i below the diagonal is (a[i, j] - sum of L[i, k] * L[j, k]) / L[i, i].
                for ( int j = i + 1; j < resultDimension; ++j )
                {
                    sum = this[ i, j ];

                    for ( int k = i - 1; k >= 0; --k )
                    {
                        sum -= retVal[ i, k ] * retVal[ j, k ];
                    }
                    retVal[ j, i ] = sum / retVal[ i, i ];
                }
            }

            L = retVal; return true; // ok
        }

        /// <summary>
        /// This solves L * L^T * x = b in two passes. The forward pass solves L * y = b with y
        /// stored in x, and the backward pass then solves L^T * x = y. b's dimension sets the size.
        /// </summary>
        public static void CholeskyBacksubstitution( LowerTriangleMatrix L, Vector b, out Vector x )
        {
            x = new Vector( b.Dimension );
            for ( int i = 0; i < b.Dimension; ++i )
            {
                double sum = b[ i ];
                for ( int k = i - 1; k >= 0; --k )
                {
                    sum -= L[ i, k ] * x[ k ];
                }
                x[ i ] = sum / L[ i, i ];
            }

            // solve transpose of L for result
            for ( int i = b.Dimension - 1; i >= 0; --i )
            {
                double sum = x[ i ];
                for ( int k = i + 1; k < b.Dimension; ++k )
                {
                    sum -= L[ k, i ] * x[ k ];
                }
                // The backward pass reads only x[k] for k > i, which this pass has already
                // replaced, so y and x can share one array.
                x[ i ] = sum / L[ i, i ];
            }
        }

        /// <summary>
        /// Replaces the lower triangle Cholesky factor by its inverse, reusing the passed L parameter.
        /// </summary>
        /// <param name="L">Lower triangle matrix to be inverted in place.</param>
        public static void Cholesky_Linverse( LowerTriangleMatrix L )
        {
            int dim = L.Dimension;
            // The diagonal is copied first because L is overwritten afterwards. The columns
            // themselves are buffered in colData and written back only once all have been
            // computed, since each one still reads the original L.
            double[] linv_diagonal = new double[ dim ];
            for ( int idx = 0; idx < dim; ++idx )
            {
                linv_diagonal[ idx ] = L[ idx, idx ];
            }
            // store only small fraction of memory footprint of matrice, full dim,uninitialized
            double[][] colData = new double[ dim ][];

            // parse by construction:
            for ( int i = 0; i < dim; ++i )
            {
                double[] column = new double[ dim - i ];
                // compute linv column-wise
                column[ i - i ] = 1.0 / linv_diagonal[ i ];

                for ( int j = i + 1; j < dim; ++j )
                {
                    double sum = 0.0;
                    // This is forward substitution for column i of the inverse. It uses only rows
                    // k in i..j-1, which are already computed in this column.
                    for ( int k = i; k < j; k++ )
                    {
                        sum = sum - L[ j, k ] * column[ k - i ];
                    }
                    column[ j - i ] = sum / linv_diagonal[ j ];
                }
                colData[ i ] = column;
            }

            for ( int rowIndex = 0; rowIndex < dim; ++rowIndex )
            {
                double[] xd = colData[ rowIndex ];
                for ( int ic = 0; ic < xd.Length; ++ic )
                {
                    L[ ic + rowIndex, rowIndex ] = xd[ ic ];
                }
            }
        }
        /// <summary>
        /// Calculates the full inverse of the decomposed matrix (assuming positive definite symmetric) by taking advantage of triangle nature of the cholesky linv.
        /// </summary>
        /// <param name="cholesky_Linverse">Inverted lower triangle Cholesky factor.</param>
        /// <returns>Symmetric inverse matrix.</returns>
        public static SymmetricMatrix CholeskyFullInverse( LowerTriangleMatrix cholesky_Linverse )
        {
            int dim = cholesky_Linverse.Dimension;
            SymmetricMatrix retVal = new SymmetricMatrix( dim );

            // calc product of vectors: i max of both (only symmtrical = elements)
            // sequential append of summands to result in each step
            // store result in target (symmetric)
            for ( int i = 0; i < dim; ++i )
            {
                for ( int j = i; j < dim; ++j )
                {
                    double sum = 0.0;
                    for ( int k = j; k < dim; ++k )
                    {
                        sum = sum + cholesky_Linverse[ k, i ] * cholesky_Linverse[ k, j ];
                    }
                    retVal[ i, j ] = sum;
                }
            }
            return retVal;
        }
        /// <summary>
        /// x[N] * B[M]
        /// </summary>
        /// <param name="Linv"> is semi-dense lower triangle cholesky inverse matrix.</param>
        /// <param name="N"> denotes the row. FIRST!</param>
        /// <param name="A"> denotes the SparseMatrix</param>
        /// <param name="M"> denotes the column.</param>
        /// <returns>Scalar product of rows with columns at index. Out of bounds == 0.</returns>
        public static double LinvRowN_mal_AtRowM( LowerTriangleMatrix Linv, int N, SparseMatrix A, int M )
        {
            // Linv is DxD
            int dimLinv = Linv.Dimension;

            // m_A is NxN
            int dimSparse = A.Dimension;

            if ( dimLinv > dimSparse || N >= dimLinv || M >= dimSparse || N < 0 || M < 0 )
            {
                throw new ArgumentException();
            }

            // build sum until index of shortest vector...
            double sum = 0d;

            // addup diagonal of A with rectangular Linv
            if ( M < dimLinv && N >= M )
            {
                sum += Linv[ N, M ] * A.sa[ M + 1 ];
            }

            for ( int i = A.ija[ M + 1 ]; i <= A.ija[ M + 2 ] - 1; ++i )
            {
                int index = A.ija[ i ] - 1;
                if ( index < dimLinv && N >= index )
                {
                    sum += Linv[ N, index ] * A.sa[ i ];
                }
            }
            return sum;
        }
        /// <summary>
        /// Element [leftRow, rightCol] of the product A * B * transpose(Ct).
        /// </summary>
        /// <param name="A">Sparse matrix A</param>
        /// <param name="B">Symmetric matrix B</param>
        /// <param name="Ct">Sparse matrix, transposed on the right side</param>
        /// <param name="leftRow">Row of A</param>
        /// <param name="rightCol">Row of Ct</param>
        /// <param name="thresh">The diagonal of Ct is skipped if its absolute value does not exceed this threshold</param>
        public static double TripleProduct( SparseMatrix A, SymmetricMatrix B, SparseMatrix Ct, int leftRow, int rightCol, double thresh )
        {
            int _dim = B.Dimension;

            double retVal = 0d;

            // diagonal
            double ct_strsDiag = Ct.sa[ rightCol + 1 ];
            // Only the diagonal term of Ct is skipped by the threshold. Off-diagonals of Ct were
            // already thresholded when Ct was stored.
            if ( System.Math.Abs( ct_strsDiag ) > thresh )
            {
                int _rightCol = rightCol;
                // A's diagonal term is used only if leftRow lies inside B, because B is indexed
                // with it. A's off-diagonal columns are used without that bound.
                double sum_lrDiag = ( leftRow < _dim ) // any dimension drift could lead to overrrun of symtric at index phi
                  ? A.sa[ leftRow + 1 ] * B[ leftRow, _rightCol ] // else nothing to left col
                  : 0;

                // rest
                for ( int i = A.ija[ leftRow + 1 ]; i < A.ija[ leftRow + 2 ]; ++i )
                {
                    int col = A.ija[ i ] - 1;
                    sum_lrDiag += A.sa[ i ] * B[ col, _rightCol ];
                }

                retVal += sum_lrDiag * ct_strsDiag;
            }
            for ( int i = Ct.ija[ rightCol + 1 ]; i < Ct.ija[ rightCol + 2 ]; ++i )
            {
                int rcol = Ct.ija[ i ] - 1;

                double sum_lrDiag = ( leftRow < _dim ) // any dimension drift could lead to overrrun of symtric at index phi
                  ? A.sa[ leftRow + 1 ] * B[ leftRow, rcol ] // else nothing to left col
                  : 0;

                for ( int m = A.ija[ leftRow + 1 ]; m < A.ija[ leftRow + 2 ]; ++m )
                {
                    int lcol = A.ija[ m ] - 1;
                    sum_lrDiag += A.sa[ m ] * B[ lcol, rcol ];
                }
                retVal += sum_lrDiag * Ct.sa[ i ];
            }
            return retVal;
        }

        #endregion
    }
}
