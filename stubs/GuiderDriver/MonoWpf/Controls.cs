// Stand-in for WPF's elements and controls (PresentationFramework) under Mono, which has no WPF: the controls that
// GUIDER_3D's view models make for their pages, as plain objects. A binding is kept on the element but carries no
// value, and nothing is laid out or drawn.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Input;

namespace System.Windows
{
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public struct Thickness
    {
        public Thickness(double uniform) : this(uniform, uniform, uniform, uniform) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    [Flags]
    public enum FrameworkPropertyMetadataOptions { None = 0, AffectsMeasure = 1, AffectsArrange = 2, AffectsParentMeasure = 4, AffectsParentArrange = 8, AffectsRender = 16, Inherits = 32, OverridesInheritanceBehavior = 64, NotDataBindable = 128, BindsTwoWayByDefault = 256, Journal = 1024, SubPropertiesDoNotAffectRender = 2048 }

    public class FrameworkPropertyMetadata : UIPropertyMetadata
    {
        public FrameworkPropertyMetadata(object defaultValue) : base(defaultValue, null) { }
        public FrameworkPropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback) : base(defaultValue, propertyChangedCallback) { }
        public FrameworkPropertyMetadata(object defaultValue, FrameworkPropertyMetadataOptions flags, PropertyChangedCallback propertyChangedCallback) : base(defaultValue, propertyChangedCallback) { }
    }

    public sealed class PropertyPath
    {
        public PropertyPath(object parameter, params object[] pathParameters) { Path = parameter as string; }
        public string Path { get; set; }
    }

    public class Style
    {
    }

    public class FrameworkElement : UIElement
    {
        private readonly Dictionary<DependencyProperty, BindingBase> _bindings = new Dictionary<DependencyProperty, BindingBase>();

        public Style Style { get; set; }
        public Thickness Margin { get; set; }
        public object DataContext { get; set; }
        public object Tag { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public Controls.ContextMenu ContextMenu { get; set; }

        public BindingExpressionBase SetBinding(DependencyProperty dp, BindingBase binding)
        {
            _bindings[dp] = binding;
            return null;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class FontSizeConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value).Trim();
            // Points to device-independent pixels (96 per inch, 72 points per inch).
            return text.EndsWith("pt") ? double.Parse(text.Substring(0, text.Length - 2), CultureInfo.InvariantCulture) * 96.0 / 72.0
                                       : double.Parse(text.TrimEnd('p', 'x'), CultureInfo.InvariantCulture);
        }
    }
}

namespace System.Windows.Shapes
{
    public abstract class Shape : FrameworkElement
    {
    }

    public sealed class Rectangle : Shape
    {
    }

    public sealed class Ellipse : Shape
    {
    }

    public sealed class Line : Shape
    {
    }

    public sealed class Path : Shape
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
        object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
    }

    public class BindingExpressionBase
    {
    }

    public class Binding : BindingBase
    {
        public Binding(string path) { Path = new PropertyPath(path); }
        public PropertyPath Path { get; set; }
        public object Source { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
    }
}

namespace System.Windows.Controls
{
    using System.Windows.Media;

    public class Control : FrameworkElement
    {
        public Thickness Padding { get; set; }
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public Brush Background { get; set; }
        public Brush Foreground { get; set; }
        public HorizontalAlignment HorizontalContentAlignment { get; set; }
        public VerticalAlignment VerticalContentAlignment { get; set; }
    }

    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl));
        public object Content { get; set; }
    }

    public class Label : ContentControl
    {
    }

    public class UserControl : ContentControl
    {
    }

    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl));
        public IEnumerable ItemsSource { get; set; }
        public ItemCollection Items { get; } = new ItemCollection();
    }

    public sealed class ItemCollection
    {
        private readonly ArrayList _items = new ArrayList();
        public int Add(object newItem) => _items.Add(newItem);
        public void Remove(object removeItem) => _items.Remove(removeItem);
    }

    public class HeaderedItemsControl : ItemsControl
    {
        public object Header { get; set; }
    }

    public class MenuItem : HeaderedItemsControl
    {
        public event RoutedEventHandler Click;
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
    }

    public class ContextMenu : ItemsControl
    {
    }

    public class Window : ContentControl
    {
    }

    public class Border : FrameworkElement
    {
    }

    public class Viewbox : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class RichTextBox : Control
    {
    }

    public class ColumnDefinition
    {
    }

    public class Grid : Panel
    {
    }

    public class Panel : FrameworkElement
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Canvas : Panel
    {
    }

    public class ComboBox : Primitives.Selector
    {
    }

    public class Button : Primitives.ButtonBase
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector));
        public int SelectedIndex { get; set; } = -1;
        public object SelectedItem { get; set; }
    }

    public class ButtonBase : ContentControl
    {
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
    }

    public class RepeatButton : ButtonBase
    {
    }

    public class Popup : FrameworkElement
    {
    }

    public class ToggleButton : ButtonBase
    {
        public bool? IsChecked { get; set; } = false;
    }
}
