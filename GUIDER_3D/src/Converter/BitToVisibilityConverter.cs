/*
 * Shows an element only when the bound flags share a set bit with the hexadecimal mask in
 * ConverterParameter. For example, value 6 with "0x4" gives Visible, and with "0x8" gives
 * Collapsed.
 */
using System;
using System.Windows;

namespace ProjectSally.Converter
{
    public class BitToVisibilityConverter : BaseConverter<long, Visibility>
    {
        protected override Visibility Convert(long value, object parameter)
        {
            long param = System.Convert.ToInt64(((string)parameter).Replace("0x", ""), 16);
            return (value & param) > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        protected override Visibility Convert(long value)
        {
            throw new NotImplementedException();
        }
    }
}
