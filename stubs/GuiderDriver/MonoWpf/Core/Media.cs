// Stand-in for WPF's media and font types (PresentationCore) under Mono, which has no WPF: plain values that
// GUIDER_3D's view models hold; nothing is drawn.
namespace System.Windows
{
    public struct FontWeight
    {
        private readonly int _weight;
        internal FontWeight(int weight) { _weight = weight; }
        public override string ToString() => _weight.ToString();
    }

    public static class FontWeights
    {
        public static FontWeight Normal => new FontWeight(400);
        public static FontWeight Bold => new FontWeight(700);
    }
}

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum FlowDirection { LeftToRight, RightToLeft }

    public struct FontStyle
    {
    }

    public static class FontStyles
    {
        public static FontStyle Normal => new FontStyle();
    }

    public struct FontStretch
    {
    }

    public static class FontStretches
    {
        public static FontStretch Normal => new FontStretch();
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
        public static Color FromRgb(byte r, byte g, byte b) => FromArgb(255, r, g, b);
    }

    public static class Colors
    {
        public static Color Red => Color.FromRgb(255, 0, 0);
        public static Color Green => Color.FromRgb(0, 128, 0);
        public static Color Blue => Color.FromRgb(0, 0, 255);
        public static Color White => Color.FromRgb(255, 255, 255);
        public static Color Black => Color.FromRgb(0, 0, 0);
    }

    public static class ColorConverter
    {
        /// <summary>"#RRGGBB" or "#AARRGGBB".</summary>
        public static object ConvertFromString(string value)
        {
            var argb = Convert.ToUInt32(value.TrimStart('#'), 16);
            if (value.Length == 7) argb |= 0xFF000000;
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }
    }

    /// <summary>Not a DependencyObject here: Mono's DependencyObject.Equals, which the view models' Set calls, throws.</summary>
    public abstract class Brush
    {
    }

    public class FontFamily
    {
    }

    public class Typeface
    {
        public Typeface(FontFamily fontFamily, FontStyle style, FontWeight weight, FontStretch stretch) { }
    }

    /// <summary>A line of text; with no font metrics here, a glyph is taken as half the font size wide.</summary>
    public class FormattedText
    {
        private readonly string _text;
        private readonly double _emSize;

        public FormattedText(string textToFormat, Globalization.CultureInfo culture, FlowDirection flowDirection, Typeface typeface, double emSize, Brush foreground, double pixelsPerDip)
        {
            _text = textToFormat;
            _emSize = emSize;
        }

        public double Width => _text.Length * _emSize / 2;
    }

    public abstract class TileBrush : Brush
    {
    }

    public sealed class DrawingBrush : TileBrush
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class RotateTransform : DependencyObject
    {
    }

    public static class Brushes
    {
        public static SolidColorBrush Black => new SolidColorBrush(Colors.Black);
        public static SolidColorBrush Blue => new SolidColorBrush(Colors.Blue);
        public static SolidColorBrush White => new SolidColorBrush(Colors.White);
    }
}

namespace System.Windows.Media.Media3D
{
    public struct Point3D
    {
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public struct Matrix3D
    {
        public Matrix3D(double m11, double m12, double m13, double m14, double m21, double m22, double m23, double m24,
                        double m31, double m32, double m33, double m34, double offsetX, double offsetY, double offsetZ, double m44)
        {
            M11 = m11; M12 = m12; M13 = m13; M14 = m14; M21 = m21; M22 = m22; M23 = m23; M24 = m24;
            M31 = m31; M32 = m32; M33 = m33; M34 = m34; OffsetX = offsetX; OffsetY = offsetY; OffsetZ = offsetZ; M44 = m44;
        }
        public double M11 { get; set; }
        public double M12 { get; set; }
        public double M13 { get; set; }
        public double M14 { get; set; }
        public double M21 { get; set; }
        public double M22 { get; set; }
        public double M23 { get; set; }
        public double M24 { get; set; }
        public double M31 { get; set; }
        public double M32 { get; set; }
        public double M33 { get; set; }
        public double M34 { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public double OffsetZ { get; set; }
        public double M44 { get; set; }
    }

    public struct Rect3D
    {
    }

    public struct Vector3D
    {
        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public static Vector3D operator -(Vector3D v) => new Vector3D(-v.X, -v.Y, -v.Z);
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
