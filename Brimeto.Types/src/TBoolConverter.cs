using System;
using System.ComponentModel;
using System.Linq;

namespace Brimeto.Types
{
    /// <summary>
    /// Converts between TBool, bool and string.
    /// </summary>
    public class TBoolConverter : BooleanConverter
    {
        /// <summary>
        /// Bool and string sources are supported.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Bool and string are the only accepted sources; every other type is refused.
            if (sourceType == typeof(bool))
                return true;

            if (sourceType == typeof(string))
                return true;

            return false;
        }

        /// <summary>
        /// Bool and string destinations are supported.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(bool))
                return true;

            if (destinationType == typeof(string))
                return true;

            return false;
        }

        /// <summary>
        /// Creates a TBool from a bool or a string.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is bool)
                return new TBool((bool)value);
            
            if (value is string)
            {
                TBool b = new TBool();
                // ParseString is reached through the interface; TBool is assigned to it, so tb is
                // never null here.
                ICalrivoTypeParseString tb = b;

                if (tb != null)
                {
                    tb.ParseString((string)value);
                    return b;
                }
            }

                // Values that are neither bool nor string give null rather than an exception.
                return null;
        }

        /// <summary>
        /// Converts a TBool to a string or bool, or a bool to any supported type.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Start with TBool, convert to bool or string
            if (value is TBool)
            {
                TBool b = value as TBool;

                if (destinationType == typeof(string))
                {
                    // Compares through TBool's own operators, so a TBool that counts as null is
                    // written as an empty string.
                    if (b == (TBool)null)
                        return String.Empty;

                    return b.ToString();
                }

                if (destinationType == typeof(bool))
                {
                    // Uses TBool's explicit conversion to bool.
                    return (bool)b;
                }
            }


            // Start with bool, convert to anything supported 
            if (value is bool)
            {
                // A bool source goes to BooleanConverter, which handles string and other standard
                // targets.
                return base.ConvertTo(context, culture, value, destinationType);
            }


            // Do not support this.
            return null;
        }
    }
}
