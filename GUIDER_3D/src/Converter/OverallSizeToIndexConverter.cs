/*
 * Halves an int by integer division and doubles it back, so odd values lose one: 7 gives 3, then
 * 6.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GUIDER_3D;

namespace ProjectSally.Converter
{
	public class OverallSizeToIndexConverter : BaseConverter<int,int>
	{
		protected override int Convert(int value)
		{
			return  value/2;
		}

		protected override int ConvertBack(int value)
		{
			return value * 2;
		}

    }
}
