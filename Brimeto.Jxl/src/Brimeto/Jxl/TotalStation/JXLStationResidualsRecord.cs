using System.Collections.Generic;
using System.Linq;
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl.TotalStation
{
    #region JXLStationResidualsRecord

    /// <summary>
    /// Residuals of the observations a station setup was solved from, one entry per observation
    /// in the order they were added.
    /// </summary>
    public class JXLStationResidualsRecord : JXLBaseRecord
    {
        readonly List<Residual> residuals = new List<Residual>();

        /// <summary>
        /// Adds the residuals of one observation. usedFor tells what the observation was used for
        /// in the solution: 0 not used, 1 vertical, 2 horizontal, 3 horizontal and vertical. Grid
        /// residuals are in metres; angle residuals in radians and written in degrees.
        /// </summary>
        public void AddResdiuals(JXLPointRecord observation, int usedFor,
            double deltaNorth, double deltaEast, double deltaElevation,
            double horizontalCircle, double verticalCircle, double edmDistance)
        {
            residuals.Add(new Residual
            {
                Observation = observation,
                UsedFor = usedFor,
                DeltaNorth = deltaNorth,
                DeltaEast = deltaEast,
                DeltaElevation = deltaElevation,
                HorizontalCircle = horizontalCircle,
                VerticalCircle = verticalCircle,
                EDMDistance = edmDistance
            });
        }

        /// <summary>
        /// Every observation must already be added, since its Id is written as the reference.
        /// </summary>
        internal override object GetSchemaObject()
        {
            if (residuals.Any(r => r.Observation == null || r.Observation.Id == 0))
            {
                throw new JXLException("JXLStationResidualsRecord requires attached observations.",
                    JXLErrorCodes.TOBEDEFINED);
            }

            return new JXLSchema.StationResiduals
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                Items = residuals.Select(r => (object)new JXLSchema.ResidualsRecord
                {
                    ObservationID = r.Observation.Id.ToBytes(),
                    PointName = r.Observation.Name,
                    ObservationUsedInSolutionFor = (JXLSchema.stationSetupBacksightObservationUseType)r.UsedFor,
                    GridResidual = new JXLSchema.gridDeltaType
                    {
                        DeltaNorth = r.DeltaNorth.ToSchemaString(),
                        DeltaEast = r.DeltaEast.ToSchemaString(),
                        DeltaElevation = r.DeltaElevation.ToSchemaString()
                    },
                    AngleResidual = new JXLSchema.AngleResidual
                    {
                        HorizontalCircle = r.HorizontalCircle.ToDegree().ToSchemaString(),
                        VerticalCircle = r.VerticalCircle.ToDegree().ToSchemaString(),
                        EDMDistance = r.EDMDistance.ToSchemaString()
                    }
                }).ToArray()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.StationResiduals;
        }

        class Residual
        {
            public JXLPointRecord Observation { get; set; }
            public int UsedFor { get; set; }
            public double DeltaNorth { get; set; }
            public double DeltaEast { get; set; }
            public double DeltaElevation { get; set; }
            public double HorizontalCircle { get; set; }
            public double VerticalCircle { get; set; }
            public double EDMDistance { get; set; }
        }
    }

    #endregion
}
