/*
 * Widens an int to a double and rounds back with Convert.ToInt32, which rounds halves to even: 2.5
 * gives 2 and 3.5 gives 4.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GUIDER_3D;

namespace ProjectSally.Converter
{
    public class IntToDoubleConverter : BaseConverter<int, double>
    {
        protected override double Convert(int value)
        {
            return System.Convert.ToDouble(value);
        }

        protected override int ConvertBack(double value)
        {
            return System.Convert.ToInt32(value);
        }
    }
}
