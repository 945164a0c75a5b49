/*
 * Reports whether the bound enum equals the enum in ConverterParameter. When the check is true it
 * converts back to that enum; otherwise it leaves the source unchanged.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace ProjectSally.Converter
{
	public class EnumToBoolConverter : IValueConverter
	{
		public object Convert(object value, Type targetType ,object parameter, System.Globalization.CultureInfo culture)
		{
			// Each side is re-parsed within its own runtime type, so the parameter must be an enum
			// value, not a string.
			Enum modeValue    = (Enum)Enum.Parse(value.GetType(),value.ToString() );
			Enum targetValue = (Enum)Enum.Parse(parameter.GetType(),parameter.ToString() );
			return modeValue.Equals(targetValue);
		}

		public object ConvertBack(object value, Type targetType , object parameter, System.Globalization.CultureInfo culture)
		{
			// チェックが入った場合
			if ((bool)(value) == false)
			{
				// falseの場合は
				return DependencyProperty.UnsetValue;
				
			}
			return (Enum)Enum.Parse(parameter.GetType() , parameter.ToString());
		}
	}
}
