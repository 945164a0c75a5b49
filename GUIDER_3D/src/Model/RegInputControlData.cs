using System.Collections.Generic;
using Melvovex.Container;

namespace ProjectSally.Model
{
    public class RegInputControlData : ICustomContainerData
    {
        /// <summary>
        /// Stored in the common area, not per job.
        /// </summary>
        public SaveTo SaveTo => SaveTo.Common;
        public List<double> Foresights { get; set; } = new List<double>();
        /// <summary>
        /// Indexed by ProgramType; InputControlDataModel reads PlaneSurvey, present from the start.
        /// </summary>
        public DictionaryData<ProgramType, List<double>> FCode { get; set; } = new DictionaryData<ProgramType, List<double>> { { ProgramType.PlaneSurvey, new List<double>() } };
    }
}
