/*
 * Read-only set of four residual values for one measurement. Each starts as NaN and is set only
 * from a non-NaN argument, so NaN means that residual was not available. Values are fixed once the
 * constructor runs.
 */
namespace Melvovex.TotalStation.Calc.Resection
{
    public class ResectionGap
    {
        public double Ha { get; private set; } = double.NaN;
        public double Va { get; private set; } = double.NaN;
        public double Hd { get; private set; } = double.NaN;
        public double Vd { get; private set; } = double.NaN;

        public ResectionGap(double ha, double va, double hd, double vd)
        {
            if (!double.IsNaN(ha))
            {
                Ha = ha;
            }
            if (!double.IsNaN(va))
            {
                Va = va;
            }
            if (!double.IsNaN(hd))
            {
                Hd = hd;
            }
            if (!double.IsNaN(vd))
            {
                Vd = vd;
            }
        }
    }
}
