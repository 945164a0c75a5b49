/*
 * Four stationing kinds: known station, Helmert or single-point-adjustment resection, and
 * eccentric station.
 */
namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    public enum StationingType
    {
        KnownStation,
        ResectionHelmert,
        ResectionSinglePointAdjustment,
        EccentricStation
    }
}
