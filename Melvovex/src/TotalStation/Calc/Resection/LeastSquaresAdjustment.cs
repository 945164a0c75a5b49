/*
 * Solves a weighted nonlinear least-squares adjustment by Gauss-Newton iteration over groups of
 * possibly correlated observations. Callers add observation groups, then Adjust gathers the
 * distinct free unknowns shared by the observations and numbers them. Each pass then builds the
 * transposed design matrix and the block-diagonal weight matrix in a one-based sparse layout,
 * Cholesky-factors the normal matrix AtPA, solves for corrections and adds them to the unknowns.
 * After each pass the misclosure vector _v and Residuum = sqrt(vTPv) are recomputed, and the loop
 * stops on a small or stagnating residuum or on an iteration cap. The factor of the last pass then
 * yields cofactor blocks for unknowns and observations, redundancy numbers and per-variance-group
 * sums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melvovex.TotalStation.Calc.Resection.Math;
using Melvovex.TotalStation.Calc.Resection.Observations;
using Melvovex.TotalStation.Calc.Resection.Unknowns;

namespace Melvovex.TotalStation.Calc.Resection
{
    /// <summary>
    /// Instances hold state across calls: observation lists grow with each
    /// AddCorrelatedObservations, and Adjust fills the unknown lists, counters and results.
    /// </summary>
    class LeastSquaresAdjustment
    {
        /// <summary>
        /// Keyed by the names created in the constructor; each observation group names its entry
        /// through VarianceGroup, and the statistics pass adds that group's redundancy numbers and
        /// vTPv terms to it.
        /// </summary>
        private Dictionary<string, VarianceGroup> _varianceGroups;

        public Dictionary<string, VarianceGroup> VariaranceGroups
        {
            // VarianceGroup is a class, since its members are set through a foreach variable
            // below, so callers get a new dictionary holding the same group objects the adjustment
            // fills.
            get { return new Dictionary<string, VarianceGroup>(_varianceGroups); }
        }
        /// <summary>
        /// Set only by SetIterationVariables to sqrt(vTPv) for the current unknown values; it stays
        /// 0 until Adjust runs.
        /// </summary>
        public double Residuum { get; private set; }

        public IList<CorrelatedUnknowns> CorrelatedUnknowns
        {
            // A new list holding the same CorrelatedUnknowns objects, which PrepareAdjustment
            // replaces on each Adjust.
            get { return new List<CorrelatedUnknowns>(_unkn_varco); }
        }

        public IList<ObservationWithCovariance> CorrelatedObservations
        {
            get { return new List<ObservationWithCovariance>(_obs_varco); }
        }

        /// <summary>
        /// Iteration stops once the pass count exceeds this, so at most 21 passes run.
        /// </summary>
        private const int MAX_ITERATION = 20; // maximale Anzahl der Iterationen
        /// <summary>
        /// With 0, the first pass that passes the residuum test also ends the loop, because
        /// _extra_iterations is compared before it is raised.
        /// </summary>
        private const int EXTRA_ITERATIONS = 0; // Anzahl zusätzlicher Iterationen im Anschluss
        /// <summary>
        /// Besides being a stop rule, a Residuum of 0 passes this test first, so the || in
        /// Iteration never reaches the relative test's division by zero.
        /// </summary>
        private const double RESIDUUM_MINABS = 0.001; // Abbruch Wenn Residuum kleiner als rmin
        /// <summary>
        /// Relative test |new - old| / new; for example 0.5 followed by 0.5000004 gives 8e-7, which
        /// is below the limit and stops the loop.
        /// </summary>
        private const double RESIDUUM_MINDIFF = 0.00001; // Abbruch wenn Residuum beinahe konstant bleibt

        /// <summary>
        /// Groups in the order added; their observations appear contiguously and in the same order
        /// in _obs.
        /// </summary>
        private List<ObservationWithCovariance> _obs_varco = new List<ObservationWithCovariance>();
        /// <summary>
        /// Flat list: row r of A and P and entry r of _v all belong to _obs[r].
        /// </summary>
        private List<Observation> _obs = new List<Observation>();
        private List<CorrelatedUnknowns> _unkn_varco = new List<CorrelatedUnknowns>();

        /// <summary>
        /// Observed-minus-computed per observation in _obs order, rebuilt after every correction.
        /// </summary>
        private Vector _v = null; // der sogenannte Verbesserungsvector

        /// <summary>
        /// Scale applied to each correction before it is added to its unknown.
        /// </summary>
        private double _dampingFactor = 1;

        /// <summary>
        /// Raised in Iteration before the stopping tests, so after pass n those tests see n.
        /// </summary>
        private int _iteration_count = 0;
        /// <summary>
        /// Counts passes whose residuum test succeeded; Iteration compares it before raising it.
        /// </summary>
        private int _extra_iterations = 0;
        /// <summary>
        /// When false, Iteration keeps the final factor in the fields below for the public
        /// ComputeCovariances instead of computing at once.
        /// </summary>
        private bool AutomaticCovarComputation = true; // Whether to calculate the covariance matrices after the iteration.

        // Diese Zwischenvariablen werden nur verwendet, wenn AutomaticCovarComputation == false ist
        // und Adjust() und ComputeCovariances() getrennt aufgerufen werden.
        private SymmetricMatrix _atPA = null;
        /// <summary>
        /// The public ComputeCovariances treats a non-null value here as the sign that a stored
        /// factorization is waiting.
        /// </summary>
        private LowerTriangleMatrix _choleskyL = null;
        private SymmetricMatrix _atPA_inv = null;
        private SparseMatrix _a01 = null;
        private SparseMatrix _a10 = null;
        private SparseMatrix _a11Inverse = null;

        // bestehnde Unbekannte:
        private SortedList<UnknownKey, Unknown> _unknowns = null;
        // feste Unbekannte:
        private SortedList<UnknownKey, Unknown> _fixedParams = null;

        /// <summary>
        /// Only the two variance groups are created; an observation group naming any other key
        /// makes the statistics pass throw.
        /// </summary>
        public LeastSquaresAdjustment()
        {
            _varianceGroups = new Dictionary<string, VarianceGroup>
                                  {
                                      {"Horizontal Measurements", new VarianceGroup()},
                                      {"Vertical Measurements", new VarianceGroup()},
                                  };
        }

        /// <summary>
        /// fügt korrelierte Beobachtungen des Ausgleichs hinzu
        /// </summary>
        public void AddCorrelatedObservations(ObservationWithCovariance obsCorr)
        {
            // _obs and _obs_varco are kept in step, so a group's observations start at the sum of
            // the earlier groups' sizes; Create_P_Matrix, AssignVarcosOfObservations and the group
            // statistics walk that same offset.
            _obs_varco.Add(obsCorr);

            foreach (Observation ob in obsCorr.Observations)
            {
                _obs.Add(ob);
            }
        }
        /// <summary>
        /// Führt die Ausgleichung aus, möglicherweise mit mehreren Iterationen.
        /// </summary>
        public void Adjust()
        {
            // Throws InvalidOperationException before any pass if the observations or unknowns
            // fail its checks.
            PrepareAdjustment(); // Datenstrukturen aufbauen und vorberechnungen

            // The first pass reads Residuum as the previous value and _v as the misclosures, so
            // both must exist before the loop.
            SetIterationVariables();

            // Each call is one Gauss-Newton pass; the body is empty because Iteration returns
            // false once it has stopped.
            while (this.Iteration())
            { }
        }

        /// <summary>
        /// One pass: solves the normal equations for corrections, applies them, recomputes the
        /// residuum and decides whether to stop, computing or storing covariances on the final
        /// pass.
        /// </summary>
        private bool Iteration()
        {
            // Captured before SetIterationVariables below overwrites Residuum.
            double residuumOld = this.Residuum; // Residuum voriger Iteration

            // Rebuilt every pass, reading the partial derivatives from the observations again with
            // the current unknown values.
            SparseMatrix At = this.Create_At_Matrix(); // die Transponierte der Konfigurationsmatrix
            // P is symmetric because it is built from symmetric weight blocks, so At times P
            // transposed equals AtP, and At times AtP transposed gives At P A, the normal matrix.
            SparseMatrix P = this.Create_P_Matrix(); // die P-Matrix, die Einträge zu den Beobachtungsvarianzen enthält.

            // (At * P)
            SparseMatrix AtP = SparseMatrix.A_times_Bt(At, P, P.Dimension, P.Dimension, double.Epsilon);

            // At * P * V
            Vector AtPV = SparseMatrix.A_times_V(AtP, _v.Dimension, _unknowns.Count, _v);

            // AtPA
            SparseMatrix AtPA = SparseMatrix.A_times_Bt(At, AtP, _unknowns.Count, _unknowns.Count, double.Epsilon);

            // These stay null in this method; only L carries a computed result into
            // ComputeCovariances or the stored fields.
            SymmetricMatrix AtPA_sym = null;
            SymmetricMatrix AtPA_inv = null;
            SparseMatrix a01 = null;
            SparseMatrix a10 = null;
            SparseMatrix a11Inverse = null;

            LowerTriangleMatrix L;
            // Cholesky needs AtPA positive definite; a free unknown whose column of A is all zero
            // makes it singular and ends the adjustment here.
            if (!AtPA.CholeskyDecomposition(_unknowns.Count, out L))
            {
                throw new InvalidOperationException("Adjustment.MatrixInversionFailure");
            }

            Vector res;
            // Forward and back substitution with L and its transpose solve L Lt dx = AtPv, and
            // res[i] belongs to the unknown with ArrayPosition i.
            SparseMatrix.CholeskyBacksubstitution(L, AtPV, out res); // Vector deltaX = (AtPA)^-1 * AtPV;

            for (int i = 0; i < _unknowns.Count; i++)
            {
                // _unknowns.Values is in key order, the same order used to assign ArrayPosition,
                // so index i matches column i of A; since observations share these instances, all
                // of them see the new value.
                _unknowns.Values[i].Value += _dampingFactor * res[i]; // add to current values the improvements
            }

            if (++_iteration_count > 6) _dampingFactor = 1; // don't damp the improvements in the last iterations

            // Must follow the update so that v and Residuum describe the corrected unknowns.
            SetIterationVariables(); // berechnet Residuum (omc) und damit auch neuen Verbesserungsvektor _v
            // Example: a Residuum of 0.0008 passes through the absolute limit alone, while 0.2
            // after 0.3 gives a relative change of 0.5 and continues.
            bool resi = ((this.Residuum < RESIDUUM_MINABS || System.Math.Abs((this.Residuum - residuumOld) / this.Residuum) < RESIDUUM_MINDIFF));
            // Stops after pass 21 at the latest (21 > 20), or on a converged pass once
            // _extra_iterations has reached EXTRA_ITERATIONS.
            bool ABREISS = (_iteration_count > MAX_ITERATION || (resi && _extra_iterations >= EXTRA_ITERATIONS));
            if (resi) ++_extra_iterations;

            if (ABREISS)
            {
                // Uses the factor L of this pass, whose normal matrix was formed before the final
                // correction was applied.
                if (this.AutomaticCovarComputation)
                {
                    ComputeCovariances(AtPA_sym, ref L, ref a01, ref a10, ref a11Inverse, AtPA_inv);
                }
                else
                {
                    _atPA = AtPA_sym;
                    _choleskyL = L;
                    _atPA_inv = AtPA_inv;
                    _a01 = a01;
                    _a10 = a10;
                    _a11Inverse = a11Inverse;
                }
            }

            // True keeps the loop in Adjust running.
            return !ABREISS;
        }

        /// <summary>
        /// Works only on a factor stored by Iteration; it clears _choleskyL afterward, so a second
        /// call throws.
        /// </summary>
        public void ComputeCovariances()
        {
            if (this._choleskyL == null)
            {
                throw new InvalidOperationException("Covariances can only be computed once");
            }
            ComputeCovariances(_atPA, ref _choleskyL, ref _a01, ref _a10, ref _a11Inverse, _atPA_inv);
            this._atPA = null;
            this._choleskyL = null;
            this._atPA_inv = null;
        }

        /// <summary>
        /// Order matters: the factor is inverted first, observation cofactors feed the redundancy
        /// numbers, and the redundancy numbers feed the group statistics.
        /// </summary>
        private void ComputeCovariances(SymmetricMatrix AtPA,
            ref LowerTriangleMatrix CholeskyL,
            ref SparseMatrix a01,
            ref SparseMatrix a10,
            ref SparseMatrix a11Inverse,
            SymmetricMatrix AtPA_inv)
        {

            // Called for its effect on CholeskyL: the methods below read it as the inverse factor
            // M, since the sum over k of M[k,r] M[k,c] is the (r,c) entry of Mt M = (L Lt)^-1 =
            // (AtPA)^-1.
            SparseMatrix.Cholesky_Linverse(CholeskyL);

            AssignVarcosOfUnknowns(CholeskyL);
            AssignVarcosOfObservations(CholeskyL);
            CalculateRedundancyNumbers();

            CalculateVarianceComponentGroupStatistics();
        }

        /// <summary>
        /// Sets r_i = 1 - (Q P)_ii for each observation, where Q is the group's adjusted cofactor
        /// matrix and P its weight block; it needs AssignVarcosOfObservations to have run.
        /// </summary>
        private void CalculateRedundancyNumbers()
        {
            foreach (ObservationWithCovariance obs in _obs_varco)
            {
                // Only the diagonal of this product is read, and row i lines up with
                // obs.Observations[i].
                Matrix redundanz = (Matrix)(obs.AdjustedVarianceCovariance) * ((Matrix)obs.Weight);
                for (int i = 0; i < obs.Observations.Count; i++)
                {
                    obs.Observations[i].RedundancyNumber = 1 - redundanz.Get(i, i);
                }
            }
        }

        /// <summary>
        /// For each variance group, sums the redundancy numbers of its observations and their terms
        /// v_k (Pv)_k, using _v from the last SetIterationVariables.
        /// </summary>
        private void CalculateVarianceComponentGroupStatistics()
        {
            // Pv is formed once; since P is block diagonal by observation group, entry k mixes
            // only observations of k's own group.
            var tmp = SparseMatrix.A_times_V(Create_P_Matrix(), _v);
            foreach (var i in _varianceGroups.Values)
            {
                i.GroupRedundancyNumber = 0;
                // NaN marks a group with no observations; it stays NaN unless the loop below adds
                // a term.
                i.VtPV = double.NaN;
            }

            var index = 0;
            for (var i = 0; i < _obs_varco.Count; i++)
            {
                ObservationWithCovariance obs = _obs_varco[i];

                var varianceGroupKey = obs.VarianceGroup;
                // The Dictionary indexer throws KeyNotFoundException for a key not present, before
                // the null check is reached.
                var varianceGroup = _varianceGroups[varianceGroupKey];
                if (varianceGroup == null)
                {
                    throw new InvalidOperationException("VarianceGroup was not generated for this observation");
                }

                for (var j = 0; j < obs.Observations.Count; j++)
                {
                    Observation o = obs.Observations[j];
                    varianceGroup.GroupRedundancyNumber += o.RedundancyNumber;
                    if (double.IsNaN(varianceGroup.VtPV))
                    {
                        // The first contribution replaces the NaN marker with 0 before summing.
                        varianceGroup.VtPV = 0;
                    }
                    // index + j is the observation's position in _obs and therefore in _v and tmp.
                    varianceGroup.VtPV += _v[index + j] * tmp[index + j];
                }
                // Advances to the next group's first row, the same offset walk as in
                // Create_P_Matrix.
                index += obs.Observations.Count;
            }
        }

        /// <summary>
        /// Weist der Unbekannten die Gewichtskoeffizienten erster Art zu
        /// </summary>
        /// <param name="fullInverse"></param>
        private void AssignVarcosOfUnknowns(SymmetricMatrix fullInverse)
        {
            // Copies each group's block from a full inverse, which requires the group's unknowns
            // to have consecutive ArrayPositions starting at the first member's.
            for (var c = 0; c < _unkn_varco.Count; c++)
            {
                CorrelatedUnknowns unkn = _unkn_varco[c];
                var dim = unkn._unknList.Count;
                var pos0 = unkn._unknList[0].ArrayPosition;

                unkn.AdjustedVarianceCovariance = new SymmetricMatrix(dim);
                unkn.AdjustedVarianceCovarianceUncorrected = new SymmetricMatrix(dim);


                // Only entries with col <= row are filled; for example pos0 = 3 and dim = 2 copies
                // [3,3], [4,3] and [4,4] into [0,0], [1,0] and [1,1].
                for (int i = pos0 + dim - 1; i >= pos0; i--)
                {
                    for (int j = pos0; j <= i; j++)
                    {
                        var row = i - pos0;
                        var col = j - pos0;

                        unkn.AdjustedVarianceCovariance[row, col] = fullInverse[i, j];
                        unkn.AdjustedVarianceCovarianceUncorrected[row, col] = fullInverse[i, j];
                    }
                }
            }
        }

        /// <summary>
        /// Forms the (AtPA)^-1 entries for each group's unknowns from the inverse factor without
        /// building the whole inverse, writing identical values into both matrices.
        /// </summary>
        private void AssignVarcosOfUnknowns(LowerTriangleMatrix CholeskyL)
        {
            foreach (CorrelatedUnknowns unkn in _unkn_varco)
            {
                unkn.AdjustedVarianceCovariance = new SymmetricMatrix(unkn._unknList.Count);
                unkn.AdjustedVarianceCovarianceUncorrected = new SymmetricMatrix(unkn._unknList.Count);

                for (int i = 0; i < unkn._unknList.Count; i++)
                {
                    int row = unkn._unknList[i].ArrayPosition;
                    for (int j = i; j < unkn._unknList.Count; j++)
                    {
                        int col = unkn._unknList[j].ArrayPosition;

                        double varcoValue = 0;
                        // M is lower triangular, so M[k,row] or M[k,col] is zero for k below
                        // either index; for example row 0 and col 1 with two unknowns sums only k
                        // = 1.
                        for (int k = System.Math.Max(row, col); k < _unknowns.Count; k++)
                        {
                            varcoValue += CholeskyL[k, row] * CholeskyL[k, col];
                        }

                        unkn.AdjustedVarianceCovariance[i, j] = varcoValue;
                        unkn.AdjustedVarianceCovarianceUncorrected[i, j] = varcoValue;
                    }
                }
            }
        }

        /// <summary>
        /// For each observation row a_i of A, builds a vector whose component col pairs row col of
        /// the inverse factor with row offset + i of A, so the dot product of two such vectors
        /// gives a_i (AtPA)^-1 a_j, the cofactor of the adjusted observations.
        /// </summary>
        private void AssignVarcosOfObservations(LowerTriangleMatrix CholeskyLinverse)
        {
            // Built from the derivatives at the unknowns' values after the final correction.
            SparseMatrix A = Create_A_Matrix();

            // Flat _obs row of the current group's first observation.
            int offset = 0;
            foreach (ObservationWithCovariance obs in _obs_varco)
            {
                int dim = obs.Observations.Count;
                obs.AdjustedVarianceCovariance = new SymmetricMatrix(dim);

                Vector[] K_yj_array = new Vector[dim];

                for (int i = 0; i < dim; i++)
                {
                    K_yj_array[i] = new Vector(_unknowns.Count);

                    for (int col = 0; col < _unknowns.Count; col++)
                    {
                        double K_yj__row_x_col = SparseMatrix.LinvRowN_mal_AtRowM(CholeskyLinverse, col, A, offset + i);
                        K_yj_array[i][col] = K_yj__row_x_col;
                    }
                }

                for (int i = 0; i < dim; i++)
                {
                    for (int j = i; j < dim; j++)
                    {
                        // Vector times Vector yields a scalar dot product here, as in
                        // SetIterationVariables.
                        double varco = K_yj_array[i] * K_yj_array[j];
                        // Written at [j, i] with j >= i, so only the lower triangle is set.
                        obs.AdjustedVarianceCovariance[j, i] = varco;
                    }
                }

                offset += dim;
            }
        }

        private void SetIterationVariables()
        {
            // Vektor V
            _v = Create_V_Vector();

            // vtPv
            SparseMatrix P = Create_P_Matrix();

            double omc = _v * SparseMatrix.A_times_V(P, _v); // _v * PV

            // Fehler gewichteter Beobachtungen bei diesen Unbekannten-Werten
            this.Residuum = System.Math.Sqrt(omc);
        }

        /// <summary>
        /// Design matrix, with rows for observations and columns for free unknowns by
        /// ArrayPosition, padded to a square of size max. A[1..max] hold the diagonal, and
        /// off-diagonal values are appended from index max + 2. rowPtr[r+1] to rowPtr[r+2]-1 index
        /// row r's off-diagonal entries, with rowPtr at the same index holding column + 1. For
        /// example, 3 observations and 2 unknowns give max 3, with row 0's off-diagonal entries
        /// starting at 5.
        /// </summary>
        private SparseMatrix Create_A_Matrix()
        {
            // das Maximum
            int max = System.Math.Max(_unknowns.Count, _obs.Count);

            // Liste mit max+2 Elementen, alle haben den Wert int.MaxValue
            List<int> rowPtr = new List<int>(Enumerable.Repeat(int.MaxValue, max + 2));
            // Liste mit max+2 Elementen, alle haben den Wert NaN
            List<double> A = new List<double>(Enumerable.Repeat(double.NaN, max + 2));
            // Diagonalelemente mit 0 vorbelegen
            for (int i = 1; i <= max; i++)
            {
                // A row with no diagonal entry keeps 0 here rather than NaN.
                A[i] = 0;
            }

            // rowPtr[] wird gleich am Ende der Diagonalelemente aufgesetzt
            rowPtr[1] = max + 2;
            // Running end of the off-diagonal entries; each row's end pointer is taken from it.
            int startOffsetNonDiagonalElements = max + 2;

            for (int row = 0; row < _obs.Count; row++) // für jede Beobachtung
            {
                Observation obs = _obs[row];

                // Maps ArrayPosition to the index within obs.Unknowns; ascending keys make columns
                // append in order, and an unknown listed twice keeps only its first index.
                SortedList columnSums = new SortedList(); // supposed to be sorted by design!

                for (int j = 0; j < obs.Unknowns.Count; j++)
                {
                    Unknown unk = obs.Unknowns[j];
                    if (unk.IsFixed)
                        continue;                           // ... bekannte Werte überspringen

                    if (!columnSums.ContainsKey(unk.ArrayPosition)) // add only if not having such a column as key already
                        columnSums.Add(unk.ArrayPosition, j);

                } // for (int j = 0; j < obs.Unknowns.Count; j++)

                foreach (DictionaryEntry d in columnSums)
                {
                    int actualColumnOfUnknown = (int)d.Key;
                    int actualRowOfUnknown = (int)d.Value;

                    // The derivative is requested by the unknown's index within this observation,
                    // not by its column.
                    double partialDerivative = obs.PartialDerivativeForUnknown(actualRowOfUnknown);

                    // A diagonal value is stored in its slot even when it is zero.
                    if (actualColumnOfUnknown == row) // Diagonalelement
                    {
                        A[row + 1] = partialDerivative;
                        continue;
                    }

                    // Zero off-diagonal values are not stored at all.
                    if (System.Math.Abs(partialDerivative) > 0)   // a != 0 (not null)
                    {
                        rowPtr.Add(actualColumnOfUnknown + 1);
                        A.Add(partialDerivative);

                        startOffsetNonDiagonalElements++;
                    }

                } // foreach (DictionaryEntry d in columnSums)

                // die rowPtr-Liste wird aufgebaut (aus der ersten Liste ein Baustein)
                if (rowPtr[row + 2] != int.MaxValue) // nicht int.MaxValue
                {
                    // Each end pointer must be written exactly once; an already set slot means
                    // rows were misnumbered.
                    throw new InvalidOperationException();
                }
                rowPtr[row + 2] = startOffsetNonDiagonalElements;

            } // Observations

            // Rows past the last observation hold nothing, so their end pointers equal the current
            // end.
            for (int row = _obs.Count; row < _unknowns.Count; row++)
            {
                if (rowPtr[row + 2] != int.MaxValue) // nicht int.MaxValue
                {
                    throw new InvalidOperationException();
                }
                rowPtr[row + 2] = startOffsetNonDiagonalElements; // die rowPtr-Liste wird aufgebaut (aus der zweiten Liste ein Baustein)
            } // Unknowns

            // aus rowPtr und A wird die Konfigurationsmatrix erstellt
            return new SparseMatrix(rowPtr, A);

        }

        /// <summary>
        /// Transposed design matrix, with rows for free unknowns and columns for observations, in
        /// the same layout as Create_A_Matrix. Each unknown is found by reference, which relies on
        /// GetUnknownLists giving every observation the same instance for each key.
        /// </summary>
        private SparseMatrix Create_At_Matrix()
        {
            // das Maximum
            int max = System.Math.Max(_unknowns.Count, _obs.Count);

            // Liste mit max+2 Elementen, alle haben den Wert int.MaxValue
            List<int> rowPtr = new List<int>(Enumerable.Repeat(int.MaxValue, max + 2));
            // Liste mit max+2 Elementen, alle haben den Wert NaN
            List<double> A = new List<double>(Enumerable.Repeat(double.NaN, max + 2));
            // Diagonalelemente mit 0 vorbelegen
            for (int i = 1; i <= max; i++)
            {
                A[i] = 0;
            }

            // rowPtr[] wird gleich am Ende der Diagonalelemente aufgesetzt
            rowPtr[1] = max + 2;
            int startOffsetNonDiagonalElements = max + 2;

            for (int row = 0; row < _unknowns.Count; row++)
            {

                // Values[row] is the unknown whose ArrayPosition is row.
                Unknown unknown = _unknowns.Values[row];

                if (unknown.IsFixed)
                {
                    // _unknowns receives only non-fixed unknowns from GetUnknownLists, so a fixed
                    // one here means the list was altered after preparation.
                    throw new InvalidOperationException();
                }

                for (int column = 0; column < _obs.Count; column++)
                {

                    Observation obs = _obs[column];
                    for (int i = 0; i < obs.Unknowns.Count; i++)
                    {
                        // Only the first occurrence in an observation is used, matching columnSums
                        // in Create_A_Matrix.
                        if (ReferenceEquals(unknown, obs.Unknowns[i]))
                        {
                            // found the unknown in this observation:

                            double a = obs.PartialDerivativeForUnknown(i);

                            if (row == column) // diagonal element
                            {
                                A[row + 1] = a;

                                break; // goto next observation
                            }

                            if (System.Math.Abs(a) > 0) // a != 0
                            {
                                // real Matrix element, no empty zero. (non-Diagonal)

                                rowPtr.Add(column + 1);
                                A.Add(a);

                                startOffsetNonDiagonalElements++;
                            }

                            break; // goto next observation
                        }
                    } // search unknown in this observation
                } // goto next observation

                if (rowPtr[row + 2] != int.MaxValue) // nicht int.MaxValue
                {
                    throw new InvalidOperationException();
                }
                rowPtr[row + 2] = startOffsetNonDiagonalElements; // die rowPtr-Liste wird aufgebaut (aus der ersten Liste ein Baustein)
            }

            // für die restlichen Diagonalelemente
            for (int row = _unknowns.Count; row < _obs.Count; row++)
            {
                // Rows past the last unknown are empty padding up to the square size max.
                if (rowPtr[row + 2] != int.MaxValue) // nicht int.MaxValue
                {
                    throw new InvalidOperationException();
                }
                rowPtr[row + 2] = startOffsetNonDiagonalElements; // die rowPtr-Liste wird aufgebaut (aus der zweiten Liste ein Baustein)				
            }

            // aus rowPtr und A wird die transponierte Konfigurationsmatrix erstellt
            return new SparseMatrix(rowPtr, A);
        }

        /// <summary>
        /// Reads each ObservedMinusComputed at call time, so it reflects the current unknown
        /// values.
        /// </summary>
        private Vector Create_V_Vector()
        {
            Vector res = new Vector(_obs.Count);

            for (int i = 0; i < _obs.Count; i++)
            {
                Observation o = _obs[i];
                res[i] = o.ObservedMinusComputed;
            }

            return res;
        }

        /// <summary>
        /// Block diagonal weight matrix: each group's Weight sits at an offset equal to the total
        /// size of the earlier groups, so Weight must match the group's observation count. For
        /// example, groups of 2 and 3 put the second block in rows 2 to 4, with diagonal slots 3 to
        /// 5.
        /// </summary>
        private SparseMatrix Create_P_Matrix()
        {
            int dim = _obs.Count;

            List<int> rowPtr = new List<int>(Enumerable.Repeat(int.MaxValue, dim + 2));
            List<double> A = new List<double>(Enumerable.Repeat(double.NaN, dim + 2));

            // rowPtr[] wird gleich am Ende der Diagonalelemente aufgesetzt
            rowPtr[1] = dim + 2;
            int istartOffsetNonDiagonalElements = dim + 2;

            int offset = 0;
            foreach (ObservationWithCovariance obs in _obs_varco)
            { // jede Gruppe hat eigene Gewichstmatrix und Beobachtungsvarianzen
                SymmetricMatrix weightMatrix = obs.Weight;

                for (int row = 0; row < weightMatrix.Rows; row++)
                {
                    for (int col = 0; col < weightMatrix.Columns; col++)
                    {

                        double w = weightMatrix[row, col];

                        if (row == col)
                        { // diagonal

                            A[offset + row + 1] = w;
                            continue;
                        }

                        if (System.Math.Abs(w) > 0)
                        { // W != 0: real Matrix element, no empty zero.

                            // Columns are stored one-based, as in the other builders.
                            rowPtr.Add(offset + col + 1);
                            A.Add(w);

                            istartOffsetNonDiagonalElements++;
                        }
                    }

                    // Guards that each row's end pointer is written once, which fails if a weight
                    // matrix overlaps the next block.
                    if (rowPtr[offset + row + 2] != int.MaxValue) // nicht int.MaxValue
                    {
                        throw new InvalidOperationException();
                    }

                    rowPtr[offset + row + 2] = istartOffsetNonDiagonalElements; // die rowPtr-Liste wird aufgebaut (aus der ersten Liste ein Baustein)
                }

                offset += weightMatrix.Rows;
            }

            // aus rowPtr und A wird die Gewichtsmatrix erstellt
            return new SparseMatrix(rowPtr, A);
        }

        /// <summary>
        /// Checks run before any pass, so invalid input throws without changing unknown values;
        /// ArrayPosition, however, is already set when a start value check fails.
        /// </summary>
        private void PrepareAdjustment()
        {
            // Abfrage der Messwerte, ziehe Fixwerterliste, konstruiere sortierte Liste der Unbekannten
            GetUnknownLists(out _unknowns, out _fixedParams);

            if (this._obs.Count < 1
                || this._unknowns.Count < 1)
                throw new InvalidOperationException();

            // With more unknowns than observations, AtPA has rank below its size and cannot be
            // Cholesky-factored.
            if (this._unknowns.Count > this._obs.Count)
                throw new InvalidOperationException();

            for (int i = 0; i < _unknowns.Count; ++i)
            {
                var unk = _unknowns.Values[i];
                // Positions follow the SortedList key order and become the column indices of A.
                unk.ArrayPosition = i;

                if (double.IsNaN(unk.Value)) // check whether all unknowns have start values
                    throw new InvalidOperationException("No startvalue for unknown");
            }

            // prüfe, ob alle Fixwerte belegt sind
            foreach (var fixParam in this._fixedParams.Values)
            {
                if (double.IsNaN(fixParam.Value))
                    throw new InvalidOperationException("No value for fixed parameter");
            }

            // erzeuge korrelierte Unbekannte:
            PrepareCovarianceOfUnknowns();
        }

        private void PrepareCovarianceOfUnknowns()
        {
            List<CorrelatedUnknowns> unknownCovariance = new List<CorrelatedUnknowns>();

            // default = unkorrelierte Unbekannte
            this.DefaultGenerateUnknownVarcos(out unknownCovariance);

            _unkn_varco = unknownCovariance;
        }

        /// <summary>
        /// One group per unknown, so only the diagonal entries of (AtPA)^-1 are extracted for the
        /// unknowns.
        /// </summary>
        private void DefaultGenerateUnknownVarcos(out List<CorrelatedUnknowns> unkn_varco)
        {
            unkn_varco = new List<CorrelatedUnknowns>();

            foreach (var unkn in _unknowns.Values)
            {
                List<Unknown> list = new List<Unknown> { unkn };

                unkn_varco.Add(new CorrelatedUnknowns(list));
            }
        }

        // The FixedParams are only filled if they are part of an observation.
        public void GetUnknownLists(out SortedList<UnknownKey, Unknown> unknowns,
                                             out SortedList<UnknownKey, Unknown> fixedParams)
        {
            // Rebuilt from _obs on every call, and it changes the observations themselves.
            unknowns = new SortedList<UnknownKey, Unknown>();
            fixedParams = new SortedList<UnknownKey, Unknown>();

            foreach (var observation in _obs)
            {
                for (var i = 0; i < observation.Unknowns.Count; i++)
                {
                    var unknown = observation.Unknowns[i];
                    // The list is chosen per occurrence by IsFixed, so a key seen once fixed and
                    // once free ends up in both lists.
                    SortedList<UnknownKey, Unknown> list = unknown.IsFixed ? fixedParams : unknowns;
                    if (list.ContainsKey(unknown.Key))
                    {
                        var original = list[unknown.Key];
                        // Replaces the duplicate with the first-seen instance, so every
                        // observation shares one object per key and a correction written to it
                        // reaches all of them.
                        observation.Unknowns[i] = original;
                    }
                    else
                    {
                        list[unknown.Key] = unknown;
                    }
                }
            }
        }


    } // class LeastSquaresAdjustment
} // namespace Melvovex.TotalStation.Calc.Resection
