/*
 * Draws a white square with a small centre cross on a transparent canvas whose side comes from the
 * PlummetRectAngleSize application resource. Three integer properties pick levels: Weight sets the
 * stroke thickness of square and cross, Size scales the square, and Length selects a line length
 * factor. Each property change runs the shared callback, which resets the strokes and recomputes
 * the whole layout. Disabling the control dims it to 60% opacity.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Color = System.Windows.Media.Color;

namespace ProjectSally.Controls
{
    public class PlummetRectAngle : Canvas
    {
        /// <summary>
        /// Vertical arm of the centre cross, 10 units long.
        /// </summary>
        private Line _lineCenterCross1;

        /// <summary>
        /// Horizontal arm of the centre cross, 10 units long.
        /// </summary>
        private Line _lineCenterCross2;

        /// <summary>
        /// Square outline, centred in the canvas and scaled by the Size level.
        /// </summary>
        private Rectangle _rectangle;
        
        #region DependencyProperty

        /// <summary>
        /// Level 0, the default, gives the thickest strokes, 1 medium, and any other value,
        /// including negatives, the thinnest.
        /// </summary>
        public static readonly DependencyProperty PlummetRectAngleWeightProperty =
            DependencyProperty.Register
            (
                nameof(PlummetRectAngleWeight),
                typeof(int),
                typeof(PlummetRectAngle),
                new PropertyMetadata(0, AppearanceChangedCallback)
            );

        public int PlummetRectAngleWeight
        {
            get => (int)GetValue(PlummetRectAngleWeightProperty);
            set => SetValue(PlummetRectAngleWeightProperty, value);
        }

        /// <summary>
        /// Levels map to the factors 1, 0.8 and 0.4 in GetLineLength.
        /// </summary>
        public static readonly DependencyProperty PlummetRectAngleLengthProperty =
            DependencyProperty.Register
            (
                nameof(PlummetRectAngleLength),
                typeof(int),
                typeof(PlummetRectAngle),
                new PropertyMetadata(0, AppearanceChangedCallback)
            );

        public int PlummetRectAngleLength
        {
            get => (int)GetValue(PlummetRectAngleLengthProperty);
            set => SetValue(PlummetRectAngleLengthProperty, value);
        }

        /// <summary>
        /// Level 0 keeps the square at the full resource size, 1 uses 80% and any other value 40%.
        /// </summary>
        public static readonly DependencyProperty PlummetRectAngleSizeProperty =
            DependencyProperty.Register
            (
                nameof(PlummetRectAngleSize),
                typeof(int),
                typeof(PlummetRectAngle),
                new PropertyMetadata(0, AppearanceChangedCallback)
            );

        public int PlummetRectAngleSize
        {
            get => (int)GetValue(PlummetRectAngleSizeProperty);
            set => SetValue(PlummetRectAngleSizeProperty, value);
        }

        #endregion

        public PlummetRectAngle()
        {
            SnapsToDevicePixels = false;

            // The cast throws if the resource is missing or its value is not a double.
            double wh = (double)Application.Current.Resources["PlummetRectAngleSize"];
            Width = wh;
            Height = wh;
            _rectangle = new Rectangle {Stroke = Brushes.White};
            Children.Add(_rectangle);

            _lineCenterCross1 = new Line {Stroke = Brushes.White};
            Children.Add(_lineCenterCross1);

            _lineCenterCross2 = new Line {Stroke = Brushes.White};
            Children.Add(_lineCenterCross2);

            // Thickness, geometry and square size are applied here and again whenever a property
            // changes.
            InternalUpdateAppearance();

            SnapsToDevicePixels = false;
            Background = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
            // Opacity tracks IsEnabled: 1 when enabled, 0.6 when disabled.
            IsEnabledChanged += (s, e) => { Opacity = (bool)e.NewValue ? 1 : 0.6; };
        }

        /// <summary>
        /// Resets all three strokes to white; the change callback runs it before each layout
        /// refresh.
        /// </summary>
        private void InternalUpdateRectAngle()
        {
            _rectangle.Stroke = Brushes.White;
            _lineCenterCross1.Stroke = Brushes.White;
            _lineCenterCross2.Stroke = Brushes.White;
        }

        /// <summary>
        /// Shared by all three properties; it reapplies the white strokes, thickness, geometry and square size.
        /// </summary>
        private static void AppearanceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PlummetRectAngle)d).InternalUpdateRectAngle();
            ((PlummetRectAngle)d).InternalUpdateAppearance();
        }

        private void InternalUpdateAppearance()
        {
            // The canvas side is read from the resource on each call, not from the properties; swl
            // starts at the same value before GetRectAngleSize scales it.
            double wh = (double)Application.Current.Resources["PlummetRectAngleSize"];
            double swl = (double)Application.Current.Resources["PlummetRectAngleSize"];

            Height = wh;
            Width = wh;

            _rectangle.StrokeThickness = GetCircleStrokeThickness();
            _lineCenterCross1.StrokeThickness = GetLineStrokeThickness();
            _lineCenterCross2.StrokeThickness = GetLineStrokeThickness();

            // Cross arms run 5 units either side of the centre, e.g. a 60-unit canvas puts the
            // vertical arm from (30,25) to (30,35).
            _lineCenterCross1.X1 = Width / 2;
            _lineCenterCross1.X2 = Width / 2;
            _lineCenterCross1.Y1 = (Height / 2) - 5;
            _lineCenterCross1.Y2 = (Height / 2) + 5;

            _lineCenterCross2.X1 = (Width / 2) - 5;
            _lineCenterCross2.X2 = (Width / 2) + 5;
            _lineCenterCross2.Y1 = Height / 2;
            _lineCenterCross2.Y2 = Height / 2;

            swl = GetRectAngleSize(swl);
            _rectangle.Height = _rectangle.Width = swl;
            // Equal margins centre the square, e.g. wh 60 at Size level 1 gives side 48 and an
            // offset of 6 on both axes.
            SetLeft(_rectangle, (wh - swl) / 2);
            SetTop(_rectangle, (wh - swl) / 2);

            var len = GetLineLength((wh / 2) - 7.5);
            var begLen = (wh / 2) - 7.5;
            var endLen = (wh / 2) + 7.5;
        }

        /// <summary>
        /// Square stroke by Weight level is 3.5, 2.5 or 1.5, each half a unit more than the cross's
        /// 3, 2 or 1.
        /// </summary>
        private double GetCircleStrokeThickness()
        {
            switch (PlummetRectAngleWeight)
            {
                case 0:
                    return 3.5;
                case 1:
                    return 2.5;
                default:
                    return 1.5;
            }
        }

        /// <summary>
        /// Scales the given side by 1, 0.8 or 0.4 for Size level 0, 1 or any other value.
        /// </summary>
        private double GetRectAngleSize(double defSize)
        {
            switch (PlummetRectAngleSize)
            {
                case 0:
                    return defSize;
                case 1:
                    return defSize * (0.8);
                default:
                    return defSize * (0.4);
            }
        }

        /// <summary>
        /// Cross thickness by Weight level is 3, 2 or 1.
        /// </summary>
        private double GetLineStrokeThickness()
        {
            switch (PlummetRectAngleWeight)
            {
                case 0:
                    return 3d;
                case 1:
                    return 2;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Uses the same 1, 0.8 and 0.4 factors as GetRectAngleSize, keyed on
        /// PlummetRectAngleLength.
        /// </summary>
        private double GetLineLength(double defLen)
        {
            switch (PlummetRectAngleLength)
            {
                case 0:
                    return defLen;
                case 1:
                    return defLen * (0.8);
                default:
                    return defLen * (0.4);
            }
        }
    }
}
