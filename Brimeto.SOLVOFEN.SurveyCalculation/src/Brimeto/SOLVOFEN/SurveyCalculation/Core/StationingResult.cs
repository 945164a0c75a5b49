namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// Opaque handle to the fitted result. It is passed to BrimetoSurveyStationCalculation and
    /// exposes nothing else.
    /// </summary>
    public class StationingResult
    {
        internal StationingResultProxy StationingResultProxy { get; set; }

        public StationingResult(StationingResultProxy stationingResultProxy)
        {
            this.StationingResultProxy = stationingResultProxy;
        }
    }
}
