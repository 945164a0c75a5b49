/*
 * Estimates an instrument's position (X, Y, Z), orientation and, optionally, scale from
 * observations to target stations whose coordinates are known. Callers register each target with
 * AddStation, attach horizontal and vertical angles and distances to it by ID, then call Compute
 * and afterwards Residual. Compute tries closed-form methods in a fixed priority order until
 * InitialEstimate yields X and Y or no method is left. It then seeds one least-squares observation
 * per measurement into the shared adjustment, inflating variances for centering errors. The
 * adjusted unknowns and their standard deviations, scaled by each variance group's reference
 * factor, are copied into the public properties, and Residual later reads misclosures from the
 * same adjustment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Resection.Math;
using Melvovex.TotalStation.Calc.Resection.Observations;
using Melvovex.TotalStation.Calc.Resection.Unknowns;

namespace Melvovex.TotalStation.Calc.Resection
{
    internal class SurveyControllerResection
    {
        /// <summary>
        /// Centering errors are in distance units. Compute adds their squares directly to each
        /// horizontal-distance variance, and divides them by the squared target distance for
        /// horizontal angles.
        /// </summary>
        public double CenteringError { get; }
        public double TargetCenteringError { get; }
        /// <summary>
        /// Starts at 1 for a free scale or at the fixed value, and is replaced only when the
        /// adjustment returns a horizontal-scale unknown.
        /// </summary>
        public double ScaleFactor { get; private set; }
        public double ScaleFactorStdDev { get; private set; }
        /// <summary>
        /// Stays 0 until Compute copies back an adjusted orientation unknown; Residual adds it to
        /// each horizontal angle to form a bearing.
        /// </summary>
        public double Orientation { get; private set; }
        public double OrientationStdDev { get; private set; }
        /// <summary>
        /// X is compared against station northings and Y against eastings throughout, so X is
        /// northing and Y easting; NaN marks a coordinate not yet estimated.
        /// </summary>
        public double X { get; private set; } = double.NaN;
        public double XStdDev { get; private set; } = double.NaN;
        public double Y { get; private set; } = double.NaN;
        public double YStdDev { get; private set; } = double.NaN;
        public double Z { get; private set; } = double.NaN;
        public double ZStdDev { get; private set; } = double.NaN;
        public bool FreeScale { get; private set; }

        /// <summary>
        /// Shared state: Compute fills and solves it, and Residual reads its observations and
        /// variance groups afterwards.
        /// </summary>
        private readonly LeastSquaresAdjustment _adjustment = new LeastSquaresAdjustment();
        /// <summary>
        /// Targets in the order added. The station filters, the first-found rules in
        /// InitialEstimate and the orientation seed in Compute all depend on this order.
        /// </summary>
        private readonly List<StationInfo> _stations = new List<StationInfo>();

        /// <summary>
        /// With freeScale the scale starts at 1 and fixedScale is ignored; otherwise fixedScale
        /// must be a number, and NaN throws ArgumentException.
        /// </summary>
        public SurveyControllerResection(double centeringError, double targetCenteringError, bool freeScale, double fixedScale)
        {
            CenteringError = centeringError;
            TargetCenteringError = targetCenteringError;
            FreeScale = freeScale;
            if (FreeScale)
            {
                ScaleFactor = 1;
            }
            else
            {
                if (double.IsNaN(fixedScale))
                {
                    throw new ArgumentException();
                }
                ScaleFactor = fixedScale;
            }
        }

        /// <summary>
        /// IDs are not checked for uniqueness. The Add* methods look stations up with
        /// FirstOrDefault, so only the first station added with a given ID ever receives
        /// observations.
        /// </summary>
        public void AddStation(int id, Melvovex.Calc.Xyz backsight)
        {
            var station = new StationInfo(id, backsight);
            _stations.Add(station);
        }

        /// <summary>
        /// An observation whose ID matches no station is dropped silently. The standard error is
        /// squared into a 1×1 variance; centering terms are added later in Compute, not here.
        /// </summary>
        public void AddHzDistance(int id, double hzDistance, double hzDistStdErr)
        {
            var station = _stations.FirstOrDefault(x => x.ID == id);
            if (station != null)
            {
                var observation = new HzDistanceObservation(id, hzDistance, station.X, station.Y)
                {
                    VarCov = new SymmetricMatrix(1) { [0, 0] = hzDistStdErr * hzDistStdErr }
                };
                station.Observations.Add(observation);
            }
        }

        /// <summary>
        /// Carries the target's Z so the observation can tie instrument elevation to it; Compute
        /// gives this variance no centering term.
        /// </summary>
        public void AddVtDistance(int id, double vtDistance, double vtDistStdErr)
        {
            var station = _stations.FirstOrDefault(x => x.ID == id);
            if (station != null)
            {
                var observation = new VtDistanceObservation(id, vtDistance, station.Z)
                {
                    VarCov = new SymmetricMatrix(1) { [0, 0] = vtDistStdErr * vtDistStdErr }
                };
                station.Observations.Add(observation);
            }
        }

        /// <summary>
        /// Instrument and target heights are handed to the observation. Compute later multiplies
        /// the squared standard error by the squared horizontal distance.
        /// </summary>
        public void AddVtAngle(int id, double vtAngle, double vtAngleStdErr, double instrumentheight, double targetheight)
        {
            var station = _stations.FirstOrDefault(x => x.ID == id);
            if (station != null)
            {
                var observation = new VtAngleObservation(id, vtAngle, station.X, station.Y, station.Z, instrumentheight, targetheight)
                {
                    VarCov = new SymmetricMatrix(1) { [0, 0] = vtAngleStdErr * vtAngleStdErr }
                };
                station.Observations.Add(observation);
            }
        }

        /// <summary>
        /// Compute later adds the centering errors, divided by the squared target distance, to this
        /// variance.
        /// </summary>
        public void AddHzAngle(int id, double hzAngle, double hzAngleStdErr)
        {
            var station = _stations.FirstOrDefault(x => x.ID == id);
            if (station != null)
            {
                var observation = new HzAngleObservation(id, hzAngle, station.X, station.Y)
                {
                    VarCov = new SymmetricMatrix(1) { [0, 0] = hzAngleStdErr * hzAngleStdErr }
                };
                station.Observations.Add(observation);
            }
        }

        /// <summary>
        /// Stations with both a horizontal angle and a horizontal distance and with 2D coordinates,
        /// in the order added; feeds the two-point angle-and-distance method.
        /// </summary>
        private IList<StationInfo> StationsWithHzAngleAndHzDistance
        {
            get
            {
                var list = new List<StationInfo>();
                foreach (StationInfo station in _stations)
                {
                    if (station.HasHzAngle && station.HasHzDistance && station.Has2D)
                    {
                        list.Add(station);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Yields at most two stations: the first with both horizontal angle and distance, then the
        /// first remaining one with a horizontal angle. If either search fails, fewer than two are
        /// returned, and the one-distance-two-angles method does not run.
        /// </summary>
        private IList<StationInfo> StationsWithHzDistanceOrHzAngle
        {
            get
            {
                var list = new List<StationInfo>();
                // Works on a copy so that removing the chosen station leaves _stations untouched.
                ICollection<StationInfo> remainingStations = new List<StationInfo>(_stations);
                foreach (StationInfo info in remainingStations)
                {
                    if (info.HasHzAngle && info.HasHzDistance && info.Has2D)
                    {
                        list.Add(info);
                        // The break right after Remove ends the enumeration before the modified
                        // list's enumerator is advanced, which would otherwise throw.
                        remainingStations.Remove(info);
                        break;
                    }
                }
                // The second station needs only an angle; the method that consumes this list reads
                // no distance from it.
                foreach (StationInfo info in remainingStations)
                {
                    if (info.HasHzAngle && info.Has2D)
                    {
                        list.Add(info);
                        break;
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Sort key for StationsWithHzAngle. Stations are ordered by the WholeCircle value of their
        /// horizontal angle, and a NaN angle is treated as 0.
        /// </summary>
        private class AngleStationKey : IComparable
        {
            private readonly int m_StationID;
            private readonly double m_Angle;

            public AngleStationKey(int ID, double Angle)
            {
                m_StationID = ID;
                if (double.IsNaN(Angle))
                {
                    m_Angle = 0.0;
                }
                else
                {
                    m_Angle = Angle;
                }
            }

            /// <summary>
            /// Ties on angle fall back to ID with the comparison reversed, so IDs 3 and 7 at the
            /// same angle sort 7 before 3. A zero result means the same angle and the same ID,
            /// which SortedList.Add rejects as a duplicate key.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (!(obj is AngleStationKey key))
                {
                    throw new ArgumentException("obj is not of type AngleStationKey");
                }
                if (key.m_Angle.WholeCircle() < m_Angle.WholeCircle())
                {
                    return 1;
                }
                if (key.m_Angle.WholeCircle() > m_Angle.WholeCircle())
                {
                    return -1;
                }
                return key.m_StationID.CompareTo(m_StationID);
            }

            /// <summary>
            /// Compares the raw angles rather than their WholeCircle values.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is AngleStationKey key))
                {
                    return false;
                }
                if (m_StationID != key.m_StationID)
                {
                    return false;
                }
                if (m_Angle != key.m_Angle)
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                return m_StationID.GetHashCode() + m_Angle.GetHashCode();
            }
        }

        /// <summary>
        /// A pair of candidate points. Sorting a list of them puts the closest pair first, which
        /// the three-distance method uses to match intersection points from two circle pairs.
        /// </summary>
        private class CoordSet : IComparable
        {
            public CoordSet(double x1, double y1, double x2, double y2)
            {
                m_X1 = x1;
                m_Y1 = y1;
                m_X2 = x2;
                m_Y2 = y2;
            }

            public double Separation
            {
                get
                {
                    return System.Math.Sqrt(System.Math.Pow(m_X2 - m_X1, 2.0) + System.Math.Pow(m_Y2 - m_Y1, 2.0));
                }
            }

            /// <summary>
            /// Orders by Separation ascending; a NaN separation sorts after any number.
            /// </summary>
            public int CompareTo(object obj)
            {
                double separation = ((CoordSet)obj).Separation;
                double ownSeparation = Separation;
                if (!double.IsNaN(separation) && !double.IsNaN(ownSeparation))
                {
                    if (ownSeparation < separation)
                    {
                        return -1;
                    }
                    if (ownSeparation > separation)
                    {
                        return 1;
                    }
                    return 0;
                }
                if (double.IsNaN(separation))
                {
                    return -1;
                }
                if (double.IsNaN(ownSeparation))
                {
                    return 1;
                }
                return 0;
            }

            public double m_X1;

            public double m_X2;

            public double m_Y1;

            public double m_Y2;
        }

        /// <summary>
        /// The numeric values 0 to 4 index Compute's typeTried array, so a new member needs that
        /// array to grow.
        /// </summary>
        private enum EstimationType
        {
            Invalid,
            ThreePointAngular,
            ThreePointDistance,
            TwoPointAngularAndDistance,
            TwoPointOneHzDistanceOneHzAngle
        }

        /// <summary>
        /// Returns false in three cases: no method yields any coordinate, the adjustment throws, or
        /// no coordinate is available after it. When the adjustment throws, X and Y keep their
        /// initial estimates.
        /// </summary>
        public bool Compute()
        {
            X = Y = Z = X = double.NaN;
            // Indexed by EstimationType so that each method runs at most once per Compute call.
            var typeTried = new bool[5];
            EstimationType type;
            // The priority order is two-point angle and distance, then three-point angles, then
            // three-point distances, then one distance plus two angles. A method that leaves X and
            // Y NaN is still marked tried, and the next eligible one runs. The loop ends once X or
            // Y is set or nothing eligible is left.
            do
            {
                type = EstimationType.Invalid;
                // The type == Invalid test keeps a method chosen earlier in the same pass
                // from being overridden by a later one.
                if (StationsWithHzAngleAndHzDistance.Count >= 2 && type == EstimationType.Invalid && !typeTried[(int)EstimationType.TwoPointAngularAndDistance])
                {
                    type = EstimationType.TwoPointAngularAndDistance;
                }
                if (StationsWithHzAngle.Count >= 3 && type == EstimationType.Invalid && !typeTried[(int)EstimationType.ThreePointAngular])
                {
                    type = EstimationType.ThreePointAngular;
                }
                if (StationsWithHzDistance.Count >= 3 && type == EstimationType.Invalid && !typeTried[(int)EstimationType.ThreePointDistance])
                {
                    type = EstimationType.ThreePointDistance;
                }
                if (StationsWithHzDistanceOrHzAngle.Count >= 2 && type == EstimationType.Invalid && !typeTried[(int)EstimationType.TwoPointOneHzDistanceOneHzAngle])
                {
                    type = EstimationType.TwoPointOneHzDistanceOneHzAngle;
                }
                if (type != EstimationType.Invalid)
                {
                    InitialEstimate(type);
                    typeTried[(int)type] = true;
                }
            } while (Double.IsNaN(X) && Double.IsNaN(Y) && type != EstimationType.Invalid);

            // Z alone is enough to continue. A vertical distance can set Z even when no horizontal
            // method succeeds, and then only vertical-distance observations enter the adjustment.
            if (Double.IsNaN(X) && Double.IsNaN(Y) && Double.IsNaN(Z))
            {
                return false;
            }

            // Add Observations To Adjustment

            double startOrientation = double.NaN;
            // Each observation is added as its own one-element group. Horizontal angles and
            // distances need X, vertical distances need Z, and vertical angles need both, so
            // observations lacking their start values are left out.
            foreach (StationInfo station in _stations)
			{
				foreach (Observation observation in station.Observations)
				{
					if (observation is HzAngleObservation)
					{
						if (!Double.IsNaN(X))
						{
							HzAngleObservation hzAngleOb = observation as HzAngleObservation;
							double dx = hzAngleOb.StationNorthing - X;
							double dy = hzAngleOb.StationEasting - Y;
							double dsquared = dx * dx + dy * dy;
							// The first horizontal angle met, in station order, seeds the
							// orientation as the bearing to its target minus the observed angle.
							// Every later angle shares that start value.
							if (Double.IsNaN(startOrientation))
							{
								startOrientation = System.Math.Atan2(dy, dx) - hzAngleOb.HorizontalAngle;
							}
							hzAngleOb.SetStartValues(X, Y, startOrientation);
							List<Observation> obvs = new List<Observation>{ hzAngleOb };
							SymmetricMatrix ovvsVarCov = hzAngleOb.VarCov;
							SymmetricMatrix correlatedOvvsVarCov = new SymmetricMatrix(1);
							// Centering errors become angular variance by dividing by the squared
							// distance. For example, σ=0.0001 rad, both centering errors 0.002 and
							// d=100 give 1e-8 + 8e-6/1e4 = 1.08e-8.
							correlatedOvvsVarCov[0, 0] = ovvsVarCov[0, 0] + (System.Math.Pow(CenteringError, 2) + System.Math.Pow(TargetCenteringError, 2)) / dsquared;
							ObservationWithCovariance correlatedHzAngleOb = new ObservationWithCovariance(obvs, correlatedOvvsVarCov, "Horizontal Measurements");
							_adjustment.AddCorrelatedObservations(correlatedHzAngleOb);
						}
					}
					else if (observation is HzDistanceObservation)
					{
						if (!Double.IsNaN(X))
						{
							HzDistanceObservation hzDistOb = observation as HzDistanceObservation;
							hzDistOb.SetStartValues(X, Y, !FreeScale, ScaleFactor);
							List<Observation> obvs = new List<Observation> { hzDistOb };
							SymmetricMatrix ovvsVarCov = observation.VarCov;
							SymmetricMatrix correlatedOvvsVarCov = new SymmetricMatrix(1);
							// Distance variance takes the centering errors directly. For example,
							// σ=0.003 with both centering errors 0.002 gives 9e-6 + 4e-6 + 4e-6 =
							// 1.7e-5.
							correlatedOvvsVarCov[0, 0] = ovvsVarCov[0, 0] + System.Math.Pow(CenteringError, 2) + System.Math.Pow(TargetCenteringError, 2);
							ObservationWithCovariance correlatedHzDistOb = new ObservationWithCovariance(obvs, correlatedOvvsVarCov, "Horizontal Measurements");
							_adjustment.AddCorrelatedObservations(correlatedHzDistOb);
						}
					}
					else if (observation is VtDistanceObservation)
					{
						if (!Double.IsNaN(Z))
						{
							VtDistanceObservation vtDistOb = observation as VtDistanceObservation;
							vtDistOb.SetStartValues(Z);
							List<Observation> obvs = new List<Observation> { vtDistOb };
							// Vertical distances keep their own variance and go into the vertical
							// group, whose reference factor later scales ZStdDev.
							ObservationWithCovariance correlatedvtDistOb = new ObservationWithCovariance(obvs, vtDistOb.VarCov, "Vertical Measurements");
							_adjustment.AddCorrelatedObservations(correlatedvtDistOb);
						}
					}
					else if (observation is VtAngleObservation)
					{
						if (!Double.IsNaN(X) && !Double.IsNaN(Z))
						{
							VtAngleObservation vtAngleOb = observation as VtAngleObservation;
							vtAngleOb.SetStartValues(X, Y, Z);
							double d = new Math.Vector(new double[] { X - vtAngleOb.StationNorthing, Y - vtAngleOb.StationEasting }).Distance;
							// The angular variance is multiplied by the squared horizontal
							// distance, floored at 30. With σ=0.0001 rad this gives 1e-8·900 =
							// 9e-6 for any target within 30, and 1e-8·40000 = 4e-4 at 200.
							if (d <= 30.0)
							{
								d = 30.0;
							}
							SymmetricMatrix observationVarCov = observation.VarCov;
							SymmetricMatrix correlatedvtAngleVarCov = new SymmetricMatrix(1);
							correlatedvtAngleVarCov[0, 0] = observationVarCov[0, 0] * d * d;
							List<Observation> obvs = new List<Observation> { vtAngleOb };
							ObservationWithCovariance correlatedvtAngleOb = new ObservationWithCovariance(obvs, correlatedvtAngleVarCov, "Vertical Measurements");
							_adjustment.AddCorrelatedObservations(correlatedvtAngleOb);
						}
					}
					else
					{
						// Each Add* method creates one of the four handled types, so this triggers
						// only for another observation type placed in a station's list.
						throw new InvalidOperationException("Unsupported observation type");
					}
				}
			}
            // Minimize Sum of Residuals Squared
            try
            {
                // Any exception from the solve becomes a false result, and the properties keep
                // their initial estimates.
                _adjustment.Adjust();
            }
            catch (Exception)
            {
                return false;
            }

            // Update Results

            double factor = _adjustment.VariaranceGroups["Horizontal Measurements"].ReferenceFactor;
            double vFactor = _adjustment.VariaranceGroups["Vertical Measurements"].ReferenceFactor;
            // Only the first unknown of each correlated group and its [0,0] variance are read. Z
            // uses the vertical reference factor; position, scale and orientation use the
            // horizontal one.
            foreach (CorrelatedUnknowns cul in _adjustment.CorrelatedUnknowns)
            {
                Unknown u = cul._unknList[0];

                if (u is Unknown_North)
                {
                    X = u.Value;
                    XStdDev = factor * System.Math.Sqrt(cul.AdjustedVarianceCovariance[0, 0]);
                }

                if (u is Unknown_East)
                {
                    Y = u.Value;
                    YStdDev = factor * System.Math.Sqrt(cul.AdjustedVarianceCovariance[0, 0]);
                }

                if (u is Unknown_Elevation)
                {
                    Z = u.Value;
                    ZStdDev = vFactor * System.Math.Sqrt(cul.AdjustedVarianceCovariance[0, 0]);
                }

                if (u is Unknown_HorizontalScale)
                {
                    ScaleFactor = u.Value;
                    ScaleFactorStdDev = factor * System.Math.Sqrt(cul.AdjustedVarianceCovariance[0, 0]);
                }

                if (u is Unknown_Orientation)
                {
                    Orientation = u.Value;
                    OrientationStdDev = factor * System.Math.Sqrt(cul.AdjustedVarianceCovariance[0, 0]);
                }
            }

            if (double.IsNaN(X) && double.IsNaN(Y) && double.IsNaN(Z))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets X and Y from the leading stations of the chosen method's filter, and leaves them
        /// NaN when the geometry gives no answer. After the horizontal branch it sets Z from the
        /// first vertical distance, or else from the first vertical angle once X is known. The
        /// three-point angular branch returns before that step on every path except its general
        /// solution.
        /// </summary>
        private void InitialEstimate(EstimationType type)
        {
            if (type == EstimationType.ThreePointAngular)
            {
                // Stations arrive sorted by horizontal angle, so indices 0, 1 and 2 are the three
                // with the smallest WholeCircle angles.
                IList<StationInfo> stationInfo = StationsWithHzAngle;

                if (stationInfo.Count < 3)
                {
                    return;
                }

                double dAngle9712 = stationInfo[1].HzAngle - stationInfo[0].HzAngle;
                double dx9712 = stationInfo[1].X - stationInfo[0].X;
                double dy9712 = stationInfo[1].Y - stationInfo[0].Y;

                double dAngle9302 = stationInfo[2].HzAngle - stationInfo[0].HzAngle;
                double dx9302 = stationInfo[2].X - stationInfo[0].X;
                double dy9302 = stationInfo[2].Y - stationInfo[0].Y;

                // Both differences at 0 or ±π put all three targets on one line through the
                // instrument, and a difference of ±2π is a full turn. Either way X stays NaN and
                // Compute moves on to the next method.
                if ((((dAngle9712 == 0.0) || (dAngle9712 == System.Math.PI) || (dAngle9712 == (-1 * System.Math.PI)) || (dAngle9712 == (2 * System.Math.PI)) || (dAngle9712 == (-2 * System.Math.PI))) &&
                    ((dAngle9302 == 0.0) || (dAngle9302 == System.Math.PI) || (dAngle9302 == (-1 * System.Math.PI)))
                    ) || ((dAngle9712 == (2 * System.Math.PI)) || (dAngle9712 == (-2 * System.Math.PI)))
                    )
                {
                    // It is not possible to get a valid estimate because two stations are sighted and one station is backsighted
                    return;
                }

                // When one target lies in the same direction as station 0, the instrument is on
                // the line through those two, and the third target, vs[1], fixes its place along
                // that line.
                if ((dAngle9712 == 0.0) || (dAngle9302 == 0.0))
                {
                    Melvovex.TotalStation.Calc.Resection.Math.Vector[] vs = new Vector[3];
                    double OpenAngle = Double.NaN;

                    if (dAngle9712 == 0.0)
                    {
                        vs[0] = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { stationInfo[0].X, stationInfo[0].Y });
                        vs[1] = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { stationInfo[2].X, stationInfo[2].Y });
                        vs[2] = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { stationInfo[1].X, stationInfo[1].Y });
                        OpenAngle = dAngle9302;
                    }

                    if (dAngle9302 == 0.0)
                    {
                        vs[0] = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { stationInfo[0].X, stationInfo[0].Y });
                        vs[1] = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { stationInfo[1].X, stationInfo[1].Y });
                        vs[2] = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { stationInfo[2].X, stationInfo[2].Y });
                        OpenAngle = dAngle9712;
                    }

                    // Folds the open angle into 0..π. For example, −0.5 becomes 2π−0.5, which is
                    // above π and so becomes 0.5.
                    if (OpenAngle < 0)
                    {
                        OpenAngle = (2 * System.Math.PI) + OpenAngle;
                    }

                    if (OpenAngle > System.Math.PI)
                    {
                        OpenAngle = (2 * System.Math.PI) - OpenAngle;
                    }

                    Melvovex.TotalStation.Calc.Resection.Math.Vector A = vs[2] - vs[1];
                    Melvovex.TotalStation.Calc.Resection.Math.Vector B = vs[0] - vs[2];
                    Melvovex.TotalStation.Calc.Resection.Math.Vector C = vs[1] - vs[0];

                    // Interior angle at vs[0] between vs[1] and vs[2], from the normalised dot
                    // product of the edge vectors.
                    double IntAngle = System.Math.Acos((-1 * B * C) / (B.Distance * C.Distance));
                    double IntAngle9712 = System.Math.Acos(A * (-1 * C) / (A.Distance * C.Distance));
                    double IntAngle9302 = System.Math.Acos((-1 * A * B) / (A.Distance * B.Distance));

                    // MissingDist is the perpendicular from vs[1] to the vs[0]–vs[2] line, and
                    // ClearDist is the distance from vs[2] to its foot, negated when the angle at
                    // vs[2] is obtuse. BaseAdjust is the further offset from the foot to the
                    // instrument. Example: vs[0]=(0,0), vs[2]=(10,0), vs[1]=(5,5) and an open
                    // angle of 26.57° give 5, 5 and 10, so Est=(10,0)+(−1,0)·(5−10)=(15,0).
                    double MissingDist = (C.Distance) * System.Math.Sin(IntAngle);
                    double BaseAdjust = 0;
                    // At exactly π/2 the instrument sits at the foot of the perpendicular, and
                    // this branch avoids dividing by tan(π/2).
                    if (OpenAngle == System.Math.PI / 2)
                    {
                        BaseAdjust = 0;
                    }
                    else
                    {
                        BaseAdjust = MissingDist / System.Math.Tan(OpenAngle);
                    }
                    double ClearDist = System.Math.Sqrt((A * A) - (MissingDist * MissingDist));
                    if (IntAngle9302 > System.Math.PI / 2)
                    {
                        ClearDist = -1 * ClearDist;
                    }
                    Melvovex.TotalStation.Calc.Resection.Math.Vector Est = (B * (1 / B.Distance) * (ClearDist - BaseAdjust)) + (vs[2]);

                    X = Est[0];
                    Y = Est[1];
                    return;
                }

                // General solution relative to station 0. Epsilon is the ratio dy/dx of the
                // instrument's offset, built from the cotangents of both angle differences. dx
                // follows from the first pair's cotangent, and dy is then dx·Epsilon.
                double Epsilon = ((dy9712 * ((1 / System.Math.Tan(dAngle9712))) - dy9302 * ((1 / System.Math.Tan(dAngle9302))) + (dx9302 - dx9712)) /
                                 (dx9712 * ((1 / System.Math.Tan(dAngle9712))) - dx9302 * ((1 / System.Math.Tan(dAngle9302))) - (dy9302 - dy9712)));

                double dx = (((dy9712 + dx9712 * ((1 / System.Math.Tan(dAngle9712))))
                                                    * Epsilon + (dx9712 - dy9712 * ((1 / System.Math.Tan(dAngle9712)))))
                                                        / (1 + Epsilon * Epsilon));

                double dy = dx * Epsilon;

                Melvovex.TotalStation.Calc.Resection.Math.Vector[] vectors = new Vector[3];

                for (int i = 0; i < vectors.Length; i++)
                {
                    vectors[i] = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { stationInfo[i].X, stationInfo[i].Y });
                }

                Melvovex.TotalStation.Calc.Resection.Math.Vector A00est = vectors[2] - vectors[1];
                Melvovex.TotalStation.Calc.Resection.Math.Vector BB0est = vectors[0] - vectors[2];
                Melvovex.TotalStation.Calc.Resection.Math.Vector CC0est = vectors[1] - vectors[0];

                double[] est = new double[3];

                // Interior angles of the target triangle at stations 0, 1 and 2, folded to at most
                // π/2 so they can be matched against the folded observed angles.
                est[0] = System.Math.Acos((-1 * BB0est * CC0est) / (BB0est.Distance * CC0est.Distance));
                est[1] = System.Math.Acos(A00est * (-1 * CC0est) / (A00est.Distance * CC0est.Distance));
                est[2] = System.Math.Acos((-1 * A00est * BB0est) / (A00est.Distance * BB0est.Distance));

                for (int i = 0; i < 3; i++)
                {
                    if (est[i] > (System.Math.PI / 2))
                    {
                        est[i] = System.Math.PI - est[i];
                    }
                }

                double[] obs = new double[3];

                // obs[i] is the angle the instrument sees across the side opposite station i. It
                // is folded into 0..π and then to at most π/2.
                obs[0] = (stationInfo[2].HzAngle - stationInfo[1].HzAngle);
                obs[1] = (stationInfo[0].HzAngle - stationInfo[2].HzAngle);
                obs[2] = (stationInfo[1].HzAngle - stationInfo[0].HzAngle);

                for (int i = 0; i < 3; i++)
                {
                    if (obs[i] < 0)
                    {
                        obs[i] = (2 * System.Math.PI) + obs[i];
                    }
                }

                for (int i = 0; i < 3; i++)
                {
                    if (obs[i] > System.Math.PI)
                    {
                        obs[i] = (2 * System.Math.PI) - obs[i];
                    }
                }

                for (int i = 0; i < 3; i++)
                {
                    if (obs[i] > (System.Math.PI / 2))
                    {
                        obs[i] = System.Math.PI - obs[i];
                    }
                }

                // All three within one degree means the instrument lies near the circle through
                // the three targets. There, by the inscribed-angle rule, the observed angles equal
                // the triangle's, and three-angle resection has no determinate solution. X stays
                // NaN so the next method runs.
                if ((System.Math.Abs(obs[0] - est[0]) < (2 * System.Math.PI) / 360) && (System.Math.Abs(obs[1] - est[1]) < (2 * System.Math.PI) / 360) &&
                        (System.Math.Abs(obs[2] - est[2]) < (2 * System.Math.PI) / 360))
                {
                    return;
                }

                X = dx + stationInfo[0].X;
                Y = dy + stationInfo[0].Y;
            }
            else if (type == EstimationType.ThreePointDistance)
            {
                // Intersects the distance circles of consecutive target pairs (0,1), (1,2) and
                // (2,0), using the first three qualifying stations in the order added.
                IList<StationInfo> stationInfo = StationsWithHzDistance;

                if (stationInfo.Count < 3)
                {
                    return;
                }

                CoordSet best = null;

                for (int i = 0; i < 3; i++)
                {
                    StationInfo station1 = stationInfo[i];
                    StationInfo station2 = (i == 2 ? stationInfo[0] : stationInfo[i + 1]);
                    double dx = station2.X - station1.X;
                    double dy = station2.Y - station1.Y;
                    double Length = System.Math.Sqrt((dy * dy) + (dx * dx));
                    // a is the distance along the baseline from station1 to the chord joining the
                    // two intersections, and b is the half-chord. A NaN a ends the whole search;
                    // for example, coincident stations with equal distances give 0/0.
                    double a = ((Length * Length) + (station1.HzDistance * station1.HzDistance) - (station2.HzDistance * station2.HzDistance)) / (2 * Length);
                    if (Double.IsNaN(a))
                    {
                        break;
                    }
                    double b2 = (station1.HzDistance * station1.HzDistance) - (a * a);
                    // A negative b2 is clamped to a single touching point unless the circles are
                    // at least 1% of the baseline apart. Example: Length 100 with distances 40 and
                    // 59.5 gives a gap of 0.5 (below 1), a≈40.30 and b2≈−24.0, which becomes 0.
                    if (b2 < 0 && (Length - station1.HzDistance - station2.HzDistance) < (Length * 0.01))
                    {
                        b2 = 0;
                    }
                    double b = System.Math.Sqrt(b2);
                    // Circles 1% or more apart give a NaN b, and the next pair is tried.
                    if (Double.IsNaN(b))
                    {
                        continue;
                    }
                    // dyNorm and dxNorm are the X and Y components of the unit baseline. The two
                    // candidates lie a along the baseline and ±b across it, mirrored about the
                    // baseline.
                    double dxNorm = dy / Length;
                    double dyNorm = dx / Length;
                    double Xest1 = station1.X + (dyNorm * a) - dxNorm * b;
                    double Yest1 = station1.Y + (dxNorm * a) + dyNorm * b;
                    double Xest2 = station1.X + (dyNorm * a) - dxNorm * (-1 * b);
                    double Yest2 = station1.Y + (dxNorm * a) + dyNorm * (-1 * b);

                    // The first intersecting pair supplies two candidates, and the second is
                    // cross-matched with them. The midpoint of the closest of the four pairings
                    // becomes the estimate; with only one intersecting pair, X stays NaN.
                    if (best == null)
                    {
                        best = new CoordSet(Xest1, Yest1, Xest2, Yest2);
                    }
                    else
                    {
                        List<CoordSet> solutions = new List<CoordSet>
                        {
                            new CoordSet(best.m_X1, best.m_Y1, Xest1, Yest1),
                            new CoordSet(best.m_X1, best.m_Y1, Xest2, Yest2),
                            new CoordSet(best.m_X2, best.m_Y2, Xest1, Yest1),
                            new CoordSet(best.m_X2, best.m_Y2, Xest2, Yest2)
                        };
                        solutions.Sort();
                        CoordSet soln = solutions[0];
                        X = (soln.m_X1 + soln.m_X2) / 2;
                        Y = (soln.m_Y1 + soln.m_Y2) / 2;
                        break;
                    }
                }
            }
            else if (type == EstimationType.TwoPointAngularAndDistance)
            {
                // All three sides of the triangle formed by station1, station2 and the instrument
                // are known. The law of cosines gives the angle at station2, and the sign of the
                // angle difference picks the side of the baseline.
                IList<StationInfo> stationInfo = StationsWithHzAngleAndHzDistance;

                if (stationInfo.Count < 2)
                {
                    return;
                }

                StationInfo station1 = stationInfo[0];
                StationInfo station2 = stationInfo[1];
                double dx = station1.X - station2.X;
                double dy = station1.Y - station2.Y;
                double ab = System.Math.Sqrt((dy * dy) + (dx * dx));
                double bt = station2.HzDistance;
                double at = station1.HzDistance;
                double cosbeta = ((ab * ab) + (bt * bt) - (at * at)) / (2 * ab * bt);
                // Uses the same 1% tolerance as the three-distance method. Beyond it the cosine
                // stays outside ±1, so Acos gives NaN and so do X and Y.
                if (System.Math.Abs(cosbeta) > 1 && (ab - bt - at) < (ab * 0.01))
                {
                    cosbeta = System.Math.Sign(cosbeta);
                }
                double angle_beta = System.Math.Acos(cosbeta);
                // Direction from station2 toward station1, then rotated by beta. Example: station1
                // (100,0), station2 (0,0) and distances 80 and 60 give cos beta =
                // (10000+3600−6400)/12000 = 0.6, beta ≈ 53.13°, and the estimate (36,48) on the +
                // side.
                double angle_AtoB = System.Math.Atan2(dy, dx);
                if ((station2.HzAngle - station1.HzAngle).WholeCircle() > System.Math.PI)
                {
                    angle_AtoB = angle_AtoB + angle_beta;
                }
                else
                {
                    angle_AtoB = angle_AtoB - angle_beta;
                }

                angle_AtoB = angle_AtoB.WholeCircle();

                X = station2.X + (bt * System.Math.Cos(angle_AtoB));
                Y = station2.Y + (bt * System.Math.Sin(angle_AtoB));
            }
            else if (type == EstimationType.TwoPointOneHzDistanceOneHzAngle)
            {
                // station1 has both a distance and an angle; station2 has only an angle. alpha is
                // the angle at the instrument between them, beta (from the law of sines) the angle
                // at station2, and gamma the angle at station1.
                IList<StationInfo> stationInfo = StationsWithHzDistanceOrHzAngle;

                if (stationInfo.Count < 2)
                {
                    return;
                }

                StationInfo station1 = stationInfo[0];
                StationInfo station2 = stationInfo[1];
                Xyz Staion1 = new Xyz(station1.X, station1.Y, 0);
                Xyz Staion2 = new Xyz(station2.X, station2.Y, 0);
                double angleAlpha = station1.HzAngle - station2.HzAngle;
                Xyz vDistance = Staion2 - Staion1;
                double distDistance = System.Math.Sqrt((vDistance.X * vDistance.X) + (vDistance.Y * vDistance.Y) + (vDistance.Z * vDistance.Z));
                // If d1·sin(alpha) exceeds the baseline, Asin returns NaN, every threshold test
                // below fails, and X stays NaN. Asin yields only the solution with |beta| ≤ π/2.
                double angleBeta = System.Math.Asin(station1.HzDistance * System.Math.Sin(angleAlpha) / distDistance);
                double angleGamma = System.Math.PI - angleAlpha - angleBeta;

                // Each of the three triangle angles must reach the threshold in size; a near-zero
                // angle leaves X unset.
                if (System.Math.Abs(angleAlpha) >= 0.00017453292519943296)
                {
                    if (System.Math.Abs(angleBeta) >= 0.00017453292519943296)
                    {
                        if (System.Math.Abs(angleGamma) >= 0.00017453292519943296)
                        {
                            double x = (station1.HzDistance * System.Math.Cos(angleGamma));
                            double y = (station1.HzDistance * System.Math.Sin(angleGamma));
                            // The instrument lies d1 from station1 at angle gamma off the
                            // baseline: x along the unit baseline and y along its perpendicular
                            // (vY, −vX).
                            Xyz station3 = Staion1 + (x / distDistance) * vDistance + (y / distDistance) * new Xyz( vDistance.Y, -1 * vDistance.X, 0);

                            X = station3.X;
                            Y = station3.Y;
                        }
                    }
                }
            }

            // 2D plus z Initial Coordinates

            foreach (StationInfo station in StationsWithVtDistance)
            {
                // In this type of shot the Rover & Target has the same height. So the Z height of the base station can be computed easily.
                Z = station.Z - station.VtDistance;
                break;
            }
            // A vertical distance takes precedence, since the loop above uses only the first
            // vertical-distance station. Otherwise the first vertical-angle station gives Z =
            // target Z − d·cos v/sin v, with v counted from the zenith. For example, d=100 and
            // v=1.5 rad give target Z − 7.09.
            if (double.IsNaN(Z) && !double.IsNaN(X))
            {
                foreach (StationInfo station in StationsWithVtAngle)
                {
                    Melvovex.TotalStation.Calc.Resection.Math.Vector Diff = new Melvovex.TotalStation.Calc.Resection.Math.Vector(new double[] { X - station.X, Y - station.Y });
                    Z = station.Z - Diff.Distance * System.Math.Cos(station.VtAngle) / System.Math.Sin(station.VtAngle);
                    break;
                }
            }
        }

        /// <summary>
        /// A SortedList keyed by AngleStationKey returns stations in ascending WholeCircle angle
        /// order, which the three-point angular method relies on when it takes the first three.
        /// </summary>
        private IList<StationInfo> StationsWithHzAngle
        {
            get
            {
                SortedList<AngleStationKey, StationInfo> list = new SortedList<AngleStationKey, StationInfo>();

                foreach (StationInfo station in _stations)
                {
                    if (station.HasHzAngle && station.Has2D)
                    {
                        list.Add(new AngleStationKey(station.ID, station.HzAngle), station);
                    }
                }

                return list.Values;
            }
        }

        /// <summary>
        /// Stations with a horizontal distance and 2D coordinates, in the order added; feeds the
        /// three-distance method.
        /// </summary>
        private IList<StationInfo> StationsWithHzDistance
        {
            get
            {
                List<StationInfo> list = new List<StationInfo>();

                foreach (StationInfo station in _stations)
                {
                    if (station.HasHzDistance && station.Has2D)
                    {
                        list.Add(station);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Requires Has3D because the initial Z is taken from the station's own Z.
        /// </summary>
        private IList<StationInfo> StationsWithVtDistance
        {
            get
            {
                List<StationInfo> list = new List<StationInfo>();

                foreach (StationInfo station in _stations)
                {
                    if (station.HasVtDistance && station.Has3D)
                    {
                        list.Add(station);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Requires both 2D and 3D coordinates, since the vertical-angle Z estimate uses the
        /// horizontal distance to the station as well as its Z.
        /// </summary>
        private IList<StationInfo> StationsWithVtAngle
        {
            get
            {
                List<StationInfo> list = new List<StationInfo>();

                foreach (StationInfo station in _stations)
                {
                    if (station.HasVtAngle && station.Has3D && station.Has2D)
                    {
                        list.Add(station);
                    }
                }

                return list;
            }
        }
        /// <summary>
        /// Reports misclosures for the station with this ID from the observations held in the
        /// adjustment, so results depend on a prior Compute. Each output stays NaN when
        /// unavailable, and the method returns true if any output was set.
        /// </summary>
        public bool Residual(int id, out double northingResidual, out double eastingResidual, out double elevationResidual, out double hzDistanceResidual, out double vtDistanceResidual,
                                out double hzAngleResidual, out double vtAngleResidual)
        {
            bool result = false;

            //
            // Set defaults
            //

            northingResidual = eastingResidual = elevationResidual = Double.NaN;
            hzDistanceResidual = vtDistanceResidual = vtAngleResidual = hzAngleResidual = Double.NaN;

            // A NaN reference factor for a group suppresses every residual in that group.
            double factor = _adjustment.VariaranceGroups["Horizontal Measurements"].ReferenceFactor;
            double vFactor = _adjustment.VariaranceGroups["Vertical Measurements"].ReferenceFactor;

			double horizontalAngle = Double.NaN;
            double horizontalDistance = Double.NaN;
            double verticalDistance = Double.NaN;
            double stationNorthing = Double.NaN;
            double stationEasting = Double.NaN;
            double stationElevation = Double.NaN;

            foreach (ObservationWithCovariance correlateobs in _adjustment.CorrelatedObservations)
            {
                Observation observation = correlateobs.Observations[0];
                // If the station has several observations of one type, the last one in adjustment
                // order overwrites the earlier values.
                if (observation.ID == id)
				{
					VtDistanceObservation vtDistanceObservation = observation as VtDistanceObservation;
					if (vtDistanceObservation != null)
					{
						if (!Double.IsNaN(vFactor))
						{
							vtDistanceResidual = vtDistanceObservation.ObservedMinusComputed;
							verticalDistance = vtDistanceObservation.VerticalDistance;
							stationElevation = vtDistanceObservation.StationElevation;
							result = true;
						}
					}

					VtAngleObservation vtAngleObservation = observation as VtAngleObservation;
					if (vtAngleObservation != null)
					{
						if (!Double.IsNaN(vFactor))
						{
							// The vertical-angle misclosure is divided by slope distance ×
							// sin(VerticalAngle), the horizontal distance for a zenith angle. This
							// mirrors the squared distance that Compute multiplies into its
							// variance.
							double p = (vtAngleObservation.CurrentSlopeDistance_EDM_to_Prism * System.Math.Sin(vtAngleObservation.VerticalAngle));
							vtAngleResidual = vtAngleObservation.ObservedMinusComputed / p;
							result = true;
						}
					}

					HzDistanceObservation hzDistanceObservation = observation as HzDistanceObservation;
					if (hzDistanceObservation != null)
					{
						if (!Double.IsNaN(factor))
						{
							hzDistanceResidual = hzDistanceObservation.ObservedMinusComputed;
							horizontalDistance = hzDistanceObservation.HorizontalDistance;
							stationNorthing = hzDistanceObservation.StationNorthing;
							stationEasting = hzDistanceObservation.StationEasting;
							result = true;
						}
					}

					HzAngleObservation hzAngleObservation = observation as HzAngleObservation;
					if (hzAngleObservation != null)
					{
						if (!Double.IsNaN(factor))
						{
							hzAngleResidual = hzAngleObservation.ObservedMinusComputed;
							horizontalAngle = hzAngleObservation.HorizontalAngle;
							result = true;
						}
					}
				}
            }

            // Position residuals need both an angle and a distance to this station. The target is
            // recomputed from the instrument by distance/scale along Orientation+angle. Example:
            // X=1000, Y=2000, orientation 0.5, angle 0.25, distance 100 and scale 1 give bearing
            // 0.75 and (1073.17, 2068.16), which are subtracted from the known coordinates.
            if (!Double.IsNaN(horizontalAngle) && !Double.IsNaN(horizontalDistance) && !Double.IsNaN(X))
			{
				double bearing = Orientation + horizontalAngle;
				double stationNorthingComputed = X + (1.0 / ScaleFactor) * horizontalDistance * System.Math.Cos(bearing);
				double stationEastingComputed = Y + (1.0 / ScaleFactor) * horizontalDistance * System.Math.Sin(bearing);
				northingResidual = stationNorthing - stationNorthingComputed;
				eastingResidual = stationEasting - stationEastingComputed;
				result = true;
			}

			// Compares the known target elevation with Z plus the measured vertical distance.
			if (!Double.IsNaN(verticalDistance) && !Double.IsNaN(Z))
            {
                double stationElevationComputed = Z + verticalDistance;
                elevationResidual = stationElevation - stationElevationComputed;
                result = true;
            }

            return result;
        }
    }
}
