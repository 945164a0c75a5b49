using System;
using System.Windows;
using System.Windows.Data;

namespace ProjectSally.Converter
{
	/// <summary>
	/// Visible when the bound enum value is the member given as ConverterParameter, Collapsed
	/// otherwise (the program hosts of ProgramManageView show only the current program).
	/// </summary>
	public class EnumToVoisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value != null && value.Equals(parameter) ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
