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
        public List<double> Foresights { get; set; }
        /// <summary>
        /// Indexed by ProgramType; InputControlDataModel reads PlaneSurvey and assumes that key is
        /// present.
        /// </summary>
        public DictionaryData<ProgramType, List<double>> FCode { get; set; }
    }
}
