using System;

namespace ProjectSally.Converter
{
	/// <summary>
	/// Parameter is a hex mask string with or without a 0x prefix, for example "0x4".
	/// </summary>
	public class BitToBoolConverter : BaseConverter<long, bool>
	{
		protected override bool Convert(long value)
		{
			return value > 0;
		}

		protected override bool Convert(long value, object parameter)
		{
			long param = System.Convert.ToInt64(((string)parameter).Replace("0x", ""), 16);
			// True only when a bit of the mask is set in value.
			return (value & param) > 0;
		}

		/// <summary>
		/// Returns the mask when checked and 0 when unchecked; the other bits of the bound value
		/// are not known here.
		/// </summary>
		protected override long ConvertBack(bool value, object parameter)
		{
			return value ? System.Convert.ToInt64(((string)parameter).Replace("0x", ""), 16) : 0;
		}
	}
}
