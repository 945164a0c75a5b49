/*
 * Base for typed WPF value converters: the object-typed IValueConverter calls cast their input to
 * TFrom or TTo and pass it to a typed overload, taking the parameter overload whenever a
 * ConverterParameter is non-null. The class is also its own markup extension, so XAML can create a
 * converter inline without declaring a resource.
 */
using System;
using System.Windows.Data;

namespace ProjectSally.Converter
{
    public abstract class BaseConverter<TFrom,TTo> : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        protected abstract TTo Convert(TFrom value);
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
        /// <summary>
        /// Unboxing a null or differently typed value into a value-type TFrom throws here. A
        /// subclass that overrides only the one-argument Convert returns default(TTo) whenever a
        /// parameter is given.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter != null)
                return Convert((TFrom)value , parameter);
            else
                return Convert((TFrom)value);
        }

        protected virtual TTo Convert(TFrom value,object parameter)
        {
            return default(TTo);
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter != null)
                return ConvertBack((TTo)value , parameter);
            else
                return ConvertBack((TTo)value);
        }
        protected virtual TFrom ConvertBack(TTo value)
        {
            throw new NotImplementedException();
        }
        protected virtual TFrom ConvertBack(TTo value,object parameter)
        {
            throw new NotImplementedException();
        }
    }
}
