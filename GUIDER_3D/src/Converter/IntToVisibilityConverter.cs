/*
 * Maps an int to Visibility: zero is not shown, and any other value, negatives included, is
 * Visible.
 */
using System;
using System.Windows;

namespace ProjectSally.Converter
{
    public class IntToVisibilityConverter : BaseConverter<int, Visibility>
    {
        /// <summary>
        /// Parameter 1 collapses a zero; any other parameter hides it but keeps its layout space,
        /// while no parameter collapses it.
        /// </summary>
        protected override Visibility Convert(int value,object parameter)
        {
            int type;
            if(int.TryParse((string)parameter,out type))
            {
                if(type==1)
                {
                    return value == 0 ? Visibility.Collapsed : Visibility.Visible;
                }
            }
            return value == 0 ? Visibility.Hidden : Visibility.Visible;
        }
        protected override Visibility Convert(int value)
        {
            return value == 0 ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
