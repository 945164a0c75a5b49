/*
 * Maps a boolean to Visibility, hiding false as Hidden so the element keeps its layout space. A
 * parameter that parses to 1 gives Collapsed instead.
 */
using System;
using System.Windows;

namespace ProjectSally.Converter
{
    public class BoolToVisibilityConverter : BaseConverter<bool, Visibility>
    {
        protected override Visibility Convert(bool value)
        {
            return value ? Visibility.Visible : Visibility.Hidden;
        }
        protected override Visibility Convert(bool value, object parameter)
        {
            int type;
            if (int.TryParse((string)parameter, out type))
            {
                if (type == 1)
                {
                    return value ? Visibility.Visible : Visibility.Collapsed;
                }
            }
            return value ? Visibility.Visible : Visibility.Hidden;
        }
        /// <summary>
        /// Only Visible maps back to true; Hidden and Collapsed both give false.
        /// </summary>
        protected override bool ConvertBack(Visibility value)
        {
            return value == Visibility.Visible;
        }
    }
}
