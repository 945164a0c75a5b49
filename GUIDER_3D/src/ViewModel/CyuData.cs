/*
 * Plain data holder with four public fields, which the constructor sets to zero or false.
 */
namespace ProjectSally.ViewModel
{
    public class CyuData
    {
        public int Knd;
        public double Width;
        public long No;
        public bool Soku;

        public CyuData()
        {
            Knd = 0;
            Width = 0.0;
            No = 0;
            Soku = false;
        }
    }
}
