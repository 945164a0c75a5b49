// Stand-in for the maker's spatial-imaging SDK (Brimeto.Sil.Interfaces): conversion between instrument
// coordinates and survey angles.
using System;

namespace Brimeto.Sil.Interfaces
{
    /// <summary>
    /// Survey angles in the instrument system (x right, y ahead, z up): the horizontal angle turns clockwise
    /// seen from above, zero at +y, in [0, 2 pi); the vertical angle is measured down from +z, in [0, pi].
    /// </summary>
    public static class SurveyAngles
    {
        public static void PointToAngles(double x, double y, double z, out double ha, out double va, out double sd)
        {
            sd = Math.Sqrt((x * x) + (y * y) + (z * z));
            ha = Math.Atan2(x, y);
            if (ha < 0)
            {
                ha += 2 * Math.PI;
            }
            va = sd > 0 ? Math.Acos(Math.Max(-1.0, Math.Min(1.0, z / sd))) : 0.0;
        }

        public static void AnglesToPoint(double ha, double va, double sd, out double x, out double y, out double z)
        {
            x = sd * Math.Sin(va) * Math.Sin(ha);
            y = sd * Math.Sin(va) * Math.Cos(ha);
            z = sd * Math.Cos(va);
        }
    }
}
