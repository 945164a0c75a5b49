using System.Collections.Generic;

namespace BrimetoCSI.Jxl.Survey
{
    /// <summary>
    /// Holds the coordinates of scan points, each as {X, Y, Z} in metres, in the order added.
    /// </summary>
    public class ScanPointContainer
    {
        public List<double[]> Coordinates { get; } = new List<double[]>();
    }
}
