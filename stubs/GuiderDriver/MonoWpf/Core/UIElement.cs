// Stand-in for WPF's element base and visibility (PresentationCore) under Mono, which has no WPF: plain values,
// nothing is laid out or drawn.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum Visibility { Visible, Hidden, Collapsed }

    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(UIElement));

        public Visibility Visibility { get; set; }
        public bool IsEnabled { get; set; } = true;
    }

    public class UIPropertyMetadata : PropertyMetadata
    {
        public UIPropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback) : base(defaultValue, propertyChangedCallback) { }
    }
}
