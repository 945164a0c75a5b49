/*
 * Pairs a computed station position with its per-axis standard deviations, stored as Gap.
 */
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Resection
{
    public class ResectionResult
    {
        public Xyz Result { get; private set; }
        public Xyz Gap { get; private set; }

        public ResectionResult(Xyz result, Xyz gap)
        {
            Result = result;
            Gap = gap;
        }
    }
}
