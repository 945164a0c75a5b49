/*
 * Maps a boolean to an opacity: false is always 0, and true is 1 or the parameter parsed as a
 * double, so "0.5" gives 0.5.
 */
using System;

namespace ProjectSally.Converter
{
    public class BoolToOpacityConverter : BaseConverter<bool, double>
    {
        protected override double Convert(bool value)
        {
            return value ? 1 : 0;
        }

        protected override double Convert(bool value, object parameter)
        {
            double alpha;
            if(double.TryParse((string)parameter,out alpha))
            {
                return value ? alpha : 0.0;
            }
            return value ? 1 : 0;
        }
    }
}
