/*
 * Converts between an enum and its integer using the enum Type passed as ConverterParameter.
 * Without a Type, the forward result is 0 and the back result is null.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;

namespace ProjectSally.Converter
{
	public class EnumToIntConverter : IValueConverter{
		public object Convert(object value, Type targetType,object parameter, System.Globalization.CultureInfo culture)
		{
			int retValue = 0;
			//パラメータにenumがある
			if (parameter is Type)
			{
				// Parsing value.ToString() accepts a member name or a numeric string.
				retValue = (int)Enum.Parse((Type)parameter, value.ToString());
			}

			return retValue;

		}

		public object ConvertBack(object value,Type targetType,object parameter,System.Globalization.CultureInfo culture)
		{
			Enum retValue = null;
			//パラメータにenumがある
			if (parameter is Type)
			{
				retValue = (Enum)Enum.Parse((Type)parameter, value.ToString());
			}

			return retValue;


		}
	}
}
