namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// The fitted result. It is passed to BrimetoSurveyStationCalculation.
    /// </summary>
    public partial class StationingResult
    {
        internal StationingResultProxy StationingResultProxy { get; set; }

        internal StationingResult(StationingResultProxy stationingResultProxy)
        {
            this.StationingResultProxy = stationingResultProxy;
        }
    }
}
