/*
 * Shows a byte count in mebibytes with one decimal, so 1572864 gives "1.5"; converting back is not
 * supported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GUIDER_3D;

namespace ProjectSally.Converter
{
	public class SiteSizeConverter : BaseConverter<long,string>
	{
		protected override string Convert(long value)
		{
            double Value = System.Math.Round(value / 1024.0 / 1024.0, 1);
			return Value.ToString("F1");
		}
    }
}
