/*
 * Four dimension values; D0 through D3 have underlying values 0 to 3.
 */
namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    public enum Dimension
    {
        D0,
        D1,
        D2,
        D3
    }
}
