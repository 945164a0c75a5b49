/*
 * Type converter for the protocol value wrappers: it turns strings into wrapper instances and
 * wrappers into strings. CanConvertFrom and CanConvertTo accept every type in a fixed list, plus
 * string. Converting into a listed type creates an instance through its parameterless constructor
 * and fills it with ParseString.
 */
using System;

namespace Brimeto.Types
{
    public class MyTypeConverter : System.ComponentModel.TypeConverter
    {
    }

	public class BrimetoConverter : MyTypeConverter
	{
		/// <summary>
		/// Types this converter handles; IsType looks for an exact match, so a subclass of one of
		/// these types does not count.
		/// </summary>
		readonly Type[] objectTypes = new[]{
			typeof(TBool),
			typeof(TU8), typeof(TS8),
			typeof(TU16), typeof(TS16),
			typeof(TU32), typeof(TS32),
			typeof(TU64), typeof(TS64),
			typeof(TD32), typeof(TD64),
			typeof(TStringA), typeof(TStringW),
			typeof(TBlob)};

		private bool IsType(Type sourceType)
		{
			foreach (Type type in this.objectTypes)
				if (type == sourceType) return true;
			return false;
		}

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			bool isType = IsType(sourceType);
			if (isType) return true;
			if (sourceType == typeof(System.String)) return true;
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			bool isType = IsType(destinationType);
			if (isType) return true;
			if (destinationType == typeof(System.String)) return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value is string)
			{
				// The target type comes from the property descriptor in context, not from value,
				// so this path needs a context that carries a property descriptor.
				return DoConvertFromString(context.PropertyDescriptor.PropertyType, culture, value);
			}
			else
			{
				return base.ConvertFrom(context, culture, value);
			}
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(System.String))
			{
				if (value == null) return String.Empty;
				return value.ToString();
			}
			// For a listed destination, value is cast to string inside DoConvertFromString, so
			// only string values can take this path.
			if (IsType(destinationType))
			{
				return DoConvertFromString(destinationType, culture, value);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// toType needs a public parameterless constructor for Activator.CreateInstance, and any
		/// exception from ParseString reaches the caller.
		/// </summary>
		private object DoConvertFromString(Type toType, System.Globalization.CultureInfo culture, object value)
		{
			// The instance is created before its type is checked. Types that do not implement
			// ICalrivoTypeParseString return null and the instance is discarded.
			Object ret = System.Activator.CreateInstance(toType);
			ICalrivoTypeParseString tbl = ret as ICalrivoTypeParseString;
			if (tbl != null)
			{
				tbl.ParseString((string)value);
				return ret;
			}
			return null;
		}
	}
}
