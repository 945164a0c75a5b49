/*
 * Draws a list of JudanVisualData points on a WPF Canvas as small shapes with caption labels and
 * optional connecting lines, and lets the user pan, zoom, rotate and click them. Assigning
 * VisualData rebuilds the canvas. Points are placed relative to the first point at one twentieth
 * scale around the control's center, then ZoomExtent fits them to the view. Move, Zoom and Rotate
 * change each element's Canvas.Left and Top directly rather than applying a transform, and each
 * redraws the connecting lines afterward. The mouse handlers share an anchor point, a drag flag
 * and two zoom-box rectangles, and the zoom and pan toggle buttons pick the mode.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    #region " Judan Data "
    /// <summary>
    /// Chooses the shape GetDesign builds for a point: an invisible circle (Plot), an outlined
    /// circle, a filled circle or a filled square, each CIRCLE_SIZE across.
    /// </summary>
    public enum JudanDesign
    {
        Plot,
        Circle_Empty,
        Circle_Fill,
        full_Square
    }

    /// <summary>
    /// Chooses whether a point gets a line to the element at its LineIndex: Gun_On and Main draw
    /// one, Gun_Off draws none.
    /// </summary>
    public enum JudanConnect
    {
        Gun_On,
        Gun_Off,
        Main
    }

    // JudanVisualData (one point to plot) is in JudanVisualData.cs.
    #endregion

    public partial class JudanMapControl : UserControl
    {
        #region " Dependency Properties "
        /// <summary>
        /// Replacing the list runs InternalUpdateVisualData through the change callback. WPF only
        /// calls it when a different object is assigned, so adding to or editing the current list
        /// does not redraw. Move, Zoom and Rotate read LineIndex from this list by position, so it
        /// must stay in step with the elements built from it.
        /// </summary>
        public static readonly DependencyProperty VisualDataProperty = DependencyProperty.Register(
            "VisualData",
            typeof(List<JudanVisualData>),
            typeof(JudanMapControl),
            new PropertyMetadata(null, OnVisualDataPropertyChangedCallback));

        public List<JudanVisualData> VisualData
        {
            get { return (List<JudanVisualData>)GetValue(VisualDataProperty); }
            set { SetValue(VisualDataProperty, value); }
        }

        /// <summary>
        /// When true, a mouse release over a point raises PointSelected.
        /// </summary>
        public static readonly DependencyProperty SelectableProperty = DependencyProperty.Register(
            "Selectable",
            typeof(bool),
            typeof(JudanMapControl),
            new PropertyMetadata(true));

        public bool Selectable
        {
            get { return (bool)GetValue(SelectableProperty); }
            set { SetValue(SelectableProperty, value); }
        }

        /// <summary>
        /// When false, the mouse handlers return at once and the StackPanel and north indicator are
        /// collapsed; the button click handlers do not read it.
        /// </summary>
        public static readonly DependencyProperty EnableControlProperty = DependencyProperty.Register(
            "EnableControl",
            typeof(bool),
            typeof(JudanMapControl),
            new PropertyMetadata(true, OnEnableControlPropertyChangedCallback));

        public bool EnableControl
        {
            get { return (bool)GetValue(EnableControlProperty); }
            set { SetValue(EnableControlProperty, value); }
        }

        /// <summary>
        /// Degrees turned per click of a rotate button. It is read on each click, so a change
        /// applies from the next click on.
        /// </summary>
        public static readonly DependencyProperty RotateAngleProperty = DependencyProperty.Register(
           "RotateAngle",
           typeof(int),
           typeof(JudanMapControl),
           new PropertyMetadata(10));

        public int RotateAngle
        {
            get { return (int)GetValue(RotateAngleProperty); }
            set { SetValue(RotateAngleProperty, value); }
        }
        #endregion

        #region " EventHandler "
        /// <summary>
        /// Index carries the JudanVisualData.Index of the clicked point, not its position in the
        /// list.
        /// </summary>
        public class PointSelectedEventArgs : EventArgs
        {
            public int Index { get; set; }
        }
        public delegate void PointSelectedEventHandler(object sender, PointSelectedEventArgs e);
        public event PointSelectedEventHandler PointSelected;
        
        protected virtual void OnPointSelected(PointSelectedEventArgs e)
        {
            PointSelected?.Invoke(this, e);
        }
        #endregion

        /// <summary>
        /// One is built per VisualData entry and kept in the same order in _elements, so a
        /// LineIndex into VisualData also indexes this list. Line is null when the point has no
        /// connection.
        /// </summary>
        private class JudanElementData
        {
            public int Index { get; set; }
            public Canvas Data { get; set; }
            public TextBlock Label { get; set; }
            public Line Line { get; set; }
        }

        /// <summary>
        /// Side of every shape's box. It is also used to center shapes on their position and as the
        /// hit box in Canvas_MouseUp.
        /// </summary>
        private static readonly double CIRCLE_SIZE = 10;
        private static readonly double CIRCLE_STROKE = 1;
        private static readonly Color CIRCLE_COLOR = Colors.Black;
        private static readonly double LINE_STROKE = 0.5;
        private static readonly Color LINE_COLOR = Colors.Black;

        /// <summary>
        /// _zoomlevel counts zoom steps, +1 in and -1 out, and is not a scale factor; these limits
        /// stop the wheel, the buttons and the fit loops.
        /// </summary>
        private const int MAX_ZOOM = 100;
        private const int MIN_ZOOM = -100;
        private int _zoomlevel = 0;
        /// <summary>
        /// Total degrees turned by the rotate buttons, kept only to orient and show the north
        /// indicator.
        /// </summary>
        private int _rotate = 0;

        /// <summary>
        /// Anchor of the last mouse press. During a drag it follows the pointer, so each move
        /// applies only the change since the last event.
        /// </summary>
        private double _diffX;
        private double _diffY;
        private bool _inDragMove = false;

        private List<JudanElementData> _elements = new List<JudanElementData>();
        /// <summary>
        /// Set false when a rebuild is skipped because the control has no size yet, so
        /// UserControl_SizeChanged retries it once laid out. It is true otherwise, so later resizes
        /// leave the view alone.
        /// </summary>
        private bool _isInitialize = true;
        /// <summary>
        /// Solid and dashed outlines of the zoom box; non-null only between a press in zoom mode
        /// and the release.
        /// </summary>
        private Rectangle _zoomRect1 = null;
        private Rectangle _zoomRect2 = null;

        public JudanMapControl()
        {
            InitializeComponent();
        }

        private static void OnVisualDataPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JudanMapControl control = d as JudanMapControl;
            if (control != null)
            {
                control.InternalUpdateVisualData();
            }
        }

        private static void OnEnableControlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JudanMapControl control = d as JudanMapControl;
            if (control != null)
            {
                // Shows or hides the StackPanel and north indicator with the new value.
                control.StackPanel.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
                control.north.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Rebuilds all elements from VisualData and fits them to the view. It also resets zoom
        /// level and rotation to 0, which is why the north indicator is hidden.
        /// </summary>
        private void InternalUpdateVisualData()
        {
            // Positions depend on ActualWidth and ActualHeight, so with no layout yet the work is
            // deferred to UserControl_SizeChanged.
            if (ActualWidth == 0 || ActualHeight == 0)
            {
                _isInitialize = false;
                return;
            }
            _isInitialize = true;
            _zoomlevel = 0;
            _rotate = 0;

            north.Visibility = Visibility.Hidden;

            Canvas.Children.Clear();
            _elements.Clear();
            // With no points the canvas is left empty and ZoomExtent is not run.
            if (VisualData == null || VisualData.Count == 0)
                return;
            // The first point is the origin and lands at the control center before fitting.
            double _firstposX = VisualData[0].Coordinate.X;
            double _firstposY = VisualData[0].Coordinate.Y;
            for (int i = 0; i < VisualData.Count; i++)
            {
                Canvas data = null;
                Line line = null;
                data = GetDesign(VisualData[i]);
                // x is X minus the first X and y is the first Y minus Y, so a larger Y is drawn
                // higher. Example: first point (100, 200) and this point (140, 180) give x = 40
                // and y = 20. Divided by 20, that puts the shape's middle 2 px right of and 1 px
                // below the center, since half of CIRCLE_SIZE is subtracted from the corner.
                double x = (VisualData[i].Coordinate.X > _firstposX) ? Math.Abs(VisualData[i].Coordinate.X - _firstposX) : -Math.Abs(VisualData[i].Coordinate.X - _firstposX);
                double y = (VisualData[i].Coordinate.Y > _firstposY) ? -Math.Abs(VisualData[i].Coordinate.Y - _firstposY) : Math.Abs(VisualData[i].Coordinate.Y - _firstposY);
                Canvas.SetLeft(data, (x / 20) + (ActualWidth / 2) - (CIRCLE_SIZE / 2));
                Canvas.SetTop(data, (y / 20) + (ActualHeight / 2) - (CIRCLE_SIZE / 2));
                TextBlock label = new TextBlock();
                // With the size fixed at 12 the label is shown; a 0 would collapse it and use 1 as
                // FontSize instead.
                int _fontsize = 12;
                label.FontSize = _fontsize == 0 ? 1 : _fontsize;
                label.Visibility = _fontsize == 0 ? Visibility.Collapsed : Visibility.Visible;
                string _fieldname = string.Empty;
                // Points with a negative Index get an empty caption and are also skipped by the
                // selection in Canvas_MouseUp.
                if (VisualData[i].Index >= 0)
                {
                    _fieldname = VisualData[i].Caption;
                }
                label.Text = _fieldname;
                label.FontFamily = Application.Current.Resources["DefaultFont"] as System.Windows.Media.FontFamily;
                label.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                label.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                // The label starts at the shape's horizontal middle and half a shape height above
                // its top.
                Canvas.SetLeft(label, Canvas.GetLeft(data) + data.Width / 2);
                Canvas.SetTop(label, Canvas.GetTop(data) - data.Height / 2);

                // The line is created without end points. Move, Zoom or Rotate set them, and the
                // ZoomExtent call at the end of this method runs Zoom.
                if (VisualData[i].LineIndex >= 0)
                {
                    switch (VisualData[i].Line)
                    {
                        case JudanConnect.Gun_On:
                        case JudanConnect.Main:
                            line = new Line()
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(LINE_COLOR)
                            };
                            break;
                    }
                }

                // Added in VisualData order so that element i matches VisualData[i].
                _elements.Add(
                    new JudanElementData()
                    {
                        Index = VisualData[i].Index,
                        Data = data,
                        Label = label,
                        Line = line
                    });
            }

            foreach (JudanElementData item in _elements)
            {
                if (item.Data != null)
                {
                    Canvas.Children.Add(item.Data);
                }
                if (item.Label != null)
                {
                    Canvas.Children.Add(item.Label);
                }
                if (item.Line != null)
                {
                    // Lines go to the front of the child list so they draw beneath every shape and
                    // label.
                    Canvas.Children.Insert(0, item.Line);
                }
            }

            // Positions so far are at a fixed 1/20 scale; ZoomExtent rescales them to fit the
            // control.
            ZoomExtent();
        }

        /// <summary>
        /// Wraps one shape in a CIRCLE_SIZE square Canvas. Plot has a transparent stroke and no
        /// fill, so it is invisible, yet Canvas_MouseUp can still select it because selection tests
        /// the box position, not the drawn shape. Any other Design value returns an empty Canvas
        /// with no size set.
        /// </summary>
        private Canvas GetDesign(JudanVisualData data)
        {
            Canvas canvas = new Canvas();

            switch (data.Design)
            {
                case JudanDesign.Plot:
                    Ellipse plots = new Ellipse()
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Stroke = new SolidColorBrush(Colors.Transparent),
                        StrokeThickness = CIRCLE_STROKE
                    };
                    canvas.Children.Add(plots);
                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;
                    break;
                case JudanDesign.Circle_Empty:
                    Ellipse empty = new Ellipse()
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Stroke = new SolidColorBrush(CIRCLE_COLOR),
                        StrokeThickness = CIRCLE_STROKE
                    };
                    canvas.Children.Add(empty);
                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;
                    break;
                case JudanDesign.Circle_Fill:
                    Ellipse fill = new Ellipse()
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Fill = new SolidColorBrush(CIRCLE_COLOR)
                    };
                    canvas.Children.Add(fill);
                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;
                    break;
                case JudanDesign.full_Square:
                    Rectangle square = new Rectangle()
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Fill = new SolidColorBrush(CIRCLE_COLOR)
                    };
                    canvas.Children.Add(square);
                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;
                    break;
                default:
                    break;
            }

            return canvas;
        }

        /// <summary>
        /// Records the press point, then does one of three things: starts a zoom box, recenters the
        /// view on the click in pan mode, or starts a drag.
        /// </summary>
        private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!EnableControl) return;

            Point curentPoint = e.GetPosition(Canvas);
            // This is the press position on the canvas. It is the anchor both for
            // a drag and for the corners of the zoom rectangle.
            _diffX = curentPoint.X;
            _diffY = curentPoint.Y;

            // Both rectangles start with zero size at the press point and grow in
            // Canvas_MouseMove; the dashed one is drawn over the solid one.
            if (zoom.IsChecked == true)
            {
                _zoomRect1 = new Rectangle()
                {
                    StrokeThickness = 1.5,
                    Stroke = Brushes.Black,
                    Width = 0,
                    Height = 0
                };
                Canvas.SetLeft(_zoomRect1, _diffX);
                Canvas.SetTop(_zoomRect1, _diffY);

                _zoomRect2 = new Rectangle()
                {
                    StrokeThickness = 1.5,
                    StrokeDashArray = new DoubleCollection { 4, 4 },
                    Stroke = new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x80, 0x80)),
                    Width = 0,
                    Height = 0
                };
                Canvas.SetLeft(_zoomRect2, _diffX);
                Canvas.SetTop(_zoomRect2, _diffY);


                Canvas.Children.Add(_zoomRect1);
                Canvas.Children.Add(_zoomRect2);
            }
            else
            {
                // Pan mode moves everything by the offset from the click to the control's center,
                // so the clicked spot becomes the center. The Atan, Cos and Sin steps reduce to
                // the absolute x and y distances, and the comparisons choose the signs. Example:
                // in a 400×300 control, a click at (300, 100) moves everything by (-100, +50). It
                // returns before capturing the mouse because nothing follows the press.
                if (pan.IsChecked == true)
                {
                    double currentMouseX = curentPoint.X;
                    double centerX = ActualWidth / 2;

                    double currentMouseY = curentPoint.Y;
                    double centerY = ActualHeight / 2;

                    double cosx = Math.Atan((centerX - currentMouseX) / (centerY - currentMouseY));
                    // NaN only comes from 0/0, when the click is exactly at the center; the
                    // distance is then 0, so any angle works.
                    if (double.IsNaN(cosx)) cosx = 0;
                    double degreex = 90 - (cosx * 180 / Math.PI);

                    double distance = Math.Sqrt(Math.Pow(centerX - currentMouseX, 2) + Math.Pow(centerY - currentMouseY, 2));
                    double _x = Math.Abs(distance * Math.Cos(degreex * Math.PI / 180));
                    double _y = Math.Abs(distance * Math.Sin(degreex * Math.PI / 180));
                    Move((currentMouseX > centerX) ? -_x : _x, (currentMouseY > centerY) ? -_y : _y);
                    return;
                }
                else
                {
                    // When neither mode is checked, a drag starts and is carried out in
                    // Canvas_MouseMove.
                    _inDragMove = true;
                }
            }

            // Capturing keeps move and release events coming while the pointer is outside the
            // canvas.
            Canvas.CaptureMouse();
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!EnableControl) return;

            Point curentPoint = e.GetPosition(Canvas);
            // Moving by the change since the last event and then moving the anchor makes the drag
            // moves add up to the pointer's total path.
            if (_inDragMove)
            {
                double dx = curentPoint.X - _diffX;
                double dy = curentPoint.Y - _diffY;
                Move(dx, dy);
                _diffX = curentPoint.X;
                _diffY = curentPoint.Y;
            }

            // The box spans the anchor and the pointer in either direction: width and height stay
            // positive and the left or top edge is the smaller coordinate. Each axis is updated
            // only while the pointer lies within the control on that axis, so the box keeps its
            // last size on an axis the pointer has left.
            if (zoom.IsChecked == true && _zoomRect1 != null)
            {
                if (curentPoint.X >= 0 && curentPoint.X <= ActualWidth)
                {
                    if (curentPoint.X < _diffX)
                    {
                        _zoomRect1.Width = _diffX - curentPoint.X;
                        _zoomRect2.Width = _diffX - curentPoint.X;
                        Canvas.SetLeft(_zoomRect1, curentPoint.X);
                        Canvas.SetLeft(_zoomRect2, curentPoint.X);
                    }
                    else
                    {
                        _zoomRect1.Width = curentPoint.X - _diffX;
                        _zoomRect2.Width = curentPoint.X - _diffX;
                        Canvas.SetLeft(_zoomRect1, _diffX);
                        Canvas.SetLeft(_zoomRect2, _diffX);
                    }
                }

                if (curentPoint.Y >= 0 && curentPoint.Y <= ActualHeight)
                {
                    if (curentPoint.Y < _diffY)
                    {
                        _zoomRect1.Height = _diffY - curentPoint.Y;
                        _zoomRect2.Height = _diffY - curentPoint.Y;
                        Canvas.SetTop(_zoomRect1, curentPoint.Y);
                        Canvas.SetTop(_zoomRect2, curentPoint.Y);
                    }
                    else
                    {
                        _zoomRect1.Height = curentPoint.Y - _diffY;
                        _zoomRect2.Height = curentPoint.Y - _diffY;
                        Canvas.SetTop(_zoomRect1, _diffY);
                        Canvas.SetTop(_zoomRect2, _diffY);
                    }
                }
            }
        }

        /// <summary>
        /// Ends a drag, applies a finished zoom box, then reports the points under the release
        /// position.
        /// </summary>
        private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!EnableControl) return;

            _inDragMove = false;
            if (_zoomRect1 != null)
            {
                // ZoomTo needs the rectangles still in place, so they are removed only afterward.
                // Unchecking zoom returns the next press to pan or drag handling.
                ZoomTo();
                Canvas.Children.Remove(_zoomRect1);
                Canvas.Children.Remove(_zoomRect2);
                _zoomRect1 = null;
                _zoomRect2 = null;

                zoom.IsChecked = false;
            }

            // Any release is tested, including one ending a drag or a zoom box. The test uses each
            // shape's CIRCLE_SIZE box, and every point whose box contains the position raises its
            // own PointSelected, so overlapping points each report.
            if (Selectable)
            {
                Point curentPoint = e.GetPosition(Canvas);

                // Find visual point
                foreach (var item in _elements)
                {
                    double left = Canvas.GetLeft(item.Data);
                    double top = Canvas.GetTop(item.Data);
                    if (curentPoint.X >= left && curentPoint.X <= left + CIRCLE_SIZE && curentPoint.Y >= top && curentPoint.Y <= top + CIRCLE_SIZE)
                    {
                        if (item.Index >= 0)
                        {
                            PointSelectedEventArgs args = new PointSelectedEventArgs()
                            {
                                Index = item.Index
                            };
                            OnPointSelected(args);
                        }
                    }
                }
            }

            Canvas.ReleaseMouseCapture();
        }

        /// <summary>
        /// A positive delta zooms in around the pointer: the spot under the pointer stays still
        /// while others move away from it. The limit checks keep _zoomlevel within MIN_ZOOM and
        /// MAX_ZOOM.
        /// </summary>
        private void Canvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!EnableControl) return;

            if (_zoomlevel == MIN_ZOOM && e.Delta < 0) return;
            if (_zoomlevel == MAX_ZOOM && e.Delta > 0) return;
            Zoom(e.Delta > 0 ? ZoomMode.In : ZoomMode.Out, e.GetPosition(Canvas));
        }

        /// <summary>
        /// Turns off both modes whenever the control is shown or hidden.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            pan.IsChecked = false;
            zoom.IsChecked = false;
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!_isInitialize)
            {
                InternalUpdateVisualData();
            }
        }

        /// <summary>
        /// The buttons zoom one step around the control's center with the default scale.
        /// </summary>
        private void Zoomin_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MAX_ZOOM) return;
            Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2));
        }

        private void Zoomout_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MIN_ZOOM) return;
            Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2));
        }

        /// <summary>
        /// Pan and zoom are exclusive; checking either unchecks the other.
        /// </summary>
        private void Pan_Checked(object sender, RoutedEventArgs e)
        {
            zoom.IsChecked = false;
        }

        /// <summary>
        /// While a zoom box is pending, the other view buttons stay disabled until Zoom_Unchecked
        /// enables them again.
        /// </summary>
        private void Zoom_Checked(object sender, RoutedEventArgs e)
        {
            pan.IsChecked = false;
            zoomin.IsEnabled = false;
            zoomout.IsEnabled = false;
            pan.IsEnabled = false;
            rotate.IsEnabled = false;
            rrotate.IsEnabled = false;
        }

        private void Zoom_Unchecked(object sender, RoutedEventArgs e)
        {
            zoomin.IsEnabled = true;
            zoomout.IsEnabled = true;
            pan.IsEnabled = true;
            rotate.IsEnabled = true;
            rrotate.IsEnabled = true;
        }

        /// <summary>
        /// Turns the content clockwise on screen by RotateAngle, and the north indicator with it.
        /// The indicator shows only while the total is not a multiple of 360, and -360 % 360 is 0
        /// in C#, so this holds in both directions. Example: with RotateAngle 10, one click makes
        /// _rotate -10 and northrotate.Angle 10.
        /// </summary>
        private void Rotate_Click(object sender, RoutedEventArgs e)
        {
            _rotate -= RotateAngle;
            north.Visibility = _rotate % 360 == 0 ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(-RotateAngle);
        }

        /// <summary>
        /// Same as Rotate_Click in the other direction: content and indicator turn
        /// counterclockwise.
        /// </summary>
        private void Rrotate_Click(object sender, RoutedEventArgs e)
        {
            _rotate += RotateAngle;
            north.Visibility = _rotate % 360 == 0 ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(RotateAngle);
        }

        #region " Zoom & Pan "
        /// <summary>
        /// Shifts every shape and label by (l, t) pixels, then redraws each line from the middle of
        /// the element at its LineIndex to the middle of its own shape. i counts through VisualData
        /// alongside _elements, so both lists must have the same order and length.
        /// </summary>
        private void Move(double l, double t)
        {
            int i = 0;
            foreach (JudanElementData data in _elements)
            {
                Canvas.SetLeft(data.Data, Canvas.GetLeft(data.Data) + l);
                Canvas.SetTop(data.Data, Canvas.GetTop(data.Data) + t);
                Canvas.SetLeft(data.Label, Canvas.GetLeft(data.Label) + l);
                Canvas.SetTop(data.Label, Canvas.GetTop(data.Label) + t);
                if (data.Line != null)
                {
                    data.Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + (_elements[VisualData[i].LineIndex].Data.Width / 2);
                    data.Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + (_elements[VisualData[i].LineIndex].Data.Height / 2);
                    data.Line.X2 = Canvas.GetLeft(data.Data) + (data.Data.Width / 2);
                    data.Line.Y2 = Canvas.GetTop(data.Data) + (data.Data.Height / 2);
                }
                i++;
            }
        }

        private enum ZoomMode
        {
            In = 0,
            Out
        }

        /// <summary>
        /// Scales every shape's position about center. Zooming in sets left to left + scale × (left
        /// − center.X), and zooming out to left − scale × (left − center.X); top works the same
        /// way. The Atan, Cos and Sin steps reduce to scale times the absolute distances. A scale
        /// of 0 means the defaults, 0.5 in and 0.3 out, so distances grow ×1.5 or shrink ×0.7.
        /// Example: left 300 and center 200 give 350 zooming in or 270 zooming out. Each call moves
        /// _zoomlevel one step whatever the scale.
        /// </summary>
        private void Zoom(ZoomMode mode, Point center, double scale = 0)
        {
            int i = 0;
            foreach (JudanElementData data in _elements)
            {
                double dcl = Canvas.GetLeft(data.Data);
                double ccl = center.X;

                double dct = Canvas.GetTop(data.Data);
                double cct = center.Y;

                double cos = Math.Atan((ccl - dcl) / (cct - dct));
                // NaN comes only from a shape corner exactly at the center; the distance is 0
                // then, so it does not move.
                if (double.IsNaN(cos)) cos = 0;
                double degree = 90 - (cos * 180 / Math.PI);

                double distance = Math.Sqrt(Math.Pow(ccl - dcl, 2) + Math.Pow(cct - dct, 2));

                if (scale == 0)
                {
                    scale = mode == ZoomMode.In ? 0.5 : 0.3;
                }

                double tx = Math.Abs(distance * scale * Math.Cos(degree * Math.PI / 180));
                double ty = Math.Abs(distance * scale * Math.Sin(degree * Math.PI / 180));

                double _l = 0.0;
                double _t = 0.0;

                if (mode == ZoomMode.Out)
                {
                    if (dcl > ccl) _l = dcl - tx; else _l = dcl + tx;
                    if (dct > cct) _t = dct - ty; else _t = dct + ty;
                }
                else
                {
                    if (dcl > ccl) _l = dcl + tx; else _l = dcl - tx;
                    if (dct > cct) _t = dct + ty; else _t = dct - ty;
                }

                Canvas.SetLeft(data.Data, _l);
                Canvas.SetTop(data.Data, _t);
                // Here the label sits at the shape's right edge and vertical middle.
                Canvas.SetLeft(data.Label, Canvas.GetLeft(data.Data) + data.Data.Width);
                Canvas.SetTop(data.Label, Canvas.GetTop(data.Data) + data.Data.Height / 2);
                if (data.Line != null)
                {
                    data.Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + (_elements[VisualData[i].LineIndex].Data.Width / 2);
                    data.Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + (_elements[VisualData[i].LineIndex].Data.Height / 2);
                    data.Line.X2 = Canvas.GetLeft(data.Data) + (data.Data.Width / 2);
                    data.Line.Y2 = Canvas.GetTop(data.Data) + (data.Data.Height / 2);
                }
                i++;
            }
            _zoomlevel += mode == ZoomMode.In ? 1 : -1;
        }

        /// <summary>
        /// Centers the zoom box in the view, then enlarges box and content together by 10% a step
        /// until the box touches an edge or the zoom limit is reached, so the boxed area roughly
        /// fills the view. A box of zero width and height changes nothing.
        /// </summary>
        private void ZoomTo()
        {
            if (_zoomRect1.Width == 0 && _zoomRect1.Height == 0)
            {
                return;
            }
            double l1 = Canvas.GetLeft(_zoomRect1);
            double r1 = l1 + _zoomRect1.Width;
            double t1 = Canvas.GetTop(_zoomRect1);
            double b1 = t1 + _zoomRect1.Height;

            // orgX and orgY are the box's middle. Move shifts everything by the distance from
            // there to the control center, reduced from Atan, Cos and Sin as in pan mode.
            double orgX = r1 - (r1 - l1) / 2;
            double dstX = ActualWidth / 2;

            double orgY = b1 - (b1 - t1) / 2;
            double dstY = ActualHeight / 2;

            double cos = Math.Atan((dstX - orgX) / (dstY - orgY));
            if (double.IsNaN(cos)) cos = 0;
            double degree = 90 - (cos * 180 / Math.PI);

            double distance = Math.Sqrt(Math.Pow(dstX - orgX, 2) + Math.Pow(dstY - orgY, 2));
            double _x = Math.Abs(distance * Math.Cos(degree * Math.PI / 180));
            double _y = Math.Abs(distance * Math.Sin(degree * Math.PI / 180));
            Move((orgX > dstX) ? -_x : _x, (orgY > dstY) ? -_y : _y);

            Canvas.SetLeft(_zoomRect1, (ActualWidth - _zoomRect1.Width) / 2);
            Canvas.SetLeft(_zoomRect2, (ActualWidth - _zoomRect2.Width) / 2);
            Canvas.SetTop(_zoomRect1, (ActualHeight - _zoomRect1.Height) / 2);
            Canvas.SetTop(_zoomRect2, (ActualHeight - _zoomRect2.Height) / 2);

            // Each pass grows the box by 10% about its middle and zooms in by 0.1 about the
            // center, so the box keeps framing the same content. Example: a 100×50 box in a
            // 400×300 control grows for 15 passes, after which its width exceeds 400, its left
            // edge passes 0 and the loop stops.
            while (_zoomlevel != MAX_ZOOM)
            {
                l1 = Canvas.GetLeft(_zoomRect1);
                r1 = l1 + _zoomRect1.Width;
                t1 = Canvas.GetTop(_zoomRect1);
                b1 = t1 + _zoomRect1.Height;
                if (l1 <= 0 || r1 >= ActualWidth || t1 <= 0 || b1 >= ActualHeight)
                    break;

                Canvas.SetLeft(_zoomRect1, l1 - _zoomRect1.Width * 0.1 / 2);
                Canvas.SetTop(_zoomRect1, t1 - _zoomRect1.Height * 0.1 / 2);
                Canvas.SetLeft(_zoomRect2, l1 - _zoomRect2.Width * 0.1 / 2);
                Canvas.SetTop(_zoomRect2, t1 - _zoomRect2.Height * 0.1 / 2);
                _zoomRect1.Width = _zoomRect1.Width + _zoomRect1.Width * 0.1;
                _zoomRect1.Height = _zoomRect1.Height + _zoomRect1.Height * 0.1;
                _zoomRect2.Width = _zoomRect2.Width + _zoomRect2.Width * 0.1;
                _zoomRect2.Height = _zoomRect2.Height + _zoomRect2.Height * 0.1;

                Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }
        }

        /// <summary>
        /// Fits all visible shapes into the view. It first zooms in step by step to MAX_ZOOM, then
        /// repeatedly centers the shapes' bounding box and zooms out by 0.1 until the box fits or
        /// MIN_ZOOM is reached. After a rebuild _zoomlevel starts at 0, so this takes 100 zoom-in
        /// steps and up to 200 zoom-out steps.
        /// </summary>
        private void ZoomExtent()
        {
            while (_zoomlevel != MAX_ZOOM)
                Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);

            while (true)
            {
                double left = double.NaN;
                double right = double.NaN;
                double top = double.NaN;
                double bottom = double.NaN;
                foreach (JudanElementData data in _elements)
                {
                    if (data.Data.Visibility != Visibility.Visible)
                        continue;
                    double l = Canvas.GetLeft(data.Data);
                    double t = Canvas.GetTop(data.Data);
                    double r = l + data.Data.Width;
                    double b = t + data.Data.Height;
                    // NaN means no box has been started yet; the first visible shape sets all four
                    // edges.
                    if (double.IsNaN(left) || double.IsNaN(right) || double.IsNaN(top) || double.IsNaN(bottom))
                    {
                        left = l;
                        right = r;
                        top = t;
                        bottom = b;
                    }
                    else
                    {
                        if (l < left) left = l;
                        if (r > right) right = r;
                        if (t < top) top = t;
                        if (b > bottom) bottom = b;
                    }
                }

                double orgX = right - (right - left) / 2;
                double dstX = ActualWidth / 2;

                double orgY = bottom - (bottom - top) / 2;
                double dstY = ActualHeight / 2;

                double cos = Math.Atan((dstX - orgX) / (dstY - orgY));
                if (double.IsNaN(cos)) cos = 0;
                double degree = 90 - (cos * 180 / Math.PI);

                double distance = Math.Sqrt(Math.Pow(dstX - orgX, 2) + Math.Pow(dstY - orgY, 2));
                double _x = Math.Abs(distance * Math.Cos(degree * Math.PI / 180));
                double _y = Math.Abs(distance * Math.Sin(degree * Math.PI / 180));
                Move((orgX > dstX) ? -_x : _x, (orgY > dstY) ? -_y : _y);

                if (left >= 0 && right <= ActualWidth && top >= 0 && bottom <= ActualHeight)
                {
                    break;
                }
                if (_zoomlevel == MIN_ZOOM)
                {
                    break;
                }
                Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }

            // One more step out leaves a margin around the fitted points, unless the lower limit
            // is already reached.
            if (_zoomlevel != MIN_ZOOM)
            {
                Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }
        }

        /// <summary>
        /// Turns every shape's top-left corner about the control center by angle degrees; because y
        /// grows downward, a positive angle turns counterclockwise on screen. Example: angle 90
        /// moves a corner 100 px right of center to 100 px above it. Labels are placed beside their
        /// shapes as when built, and lines are redrawn as in Move.
        /// </summary>
        private void Rotate(int angle)
        {
            int i = 0;
            foreach (JudanElementData data in _elements)
            {
                double cos = Math.Cos(angle * Math.PI / 180);
                double sin = Math.Sin(angle * Math.PI / 180);

                double l = Canvas.GetLeft(data.Data) - ActualWidth / 2;
                double t = Canvas.GetTop(data.Data) - ActualHeight / 2;

                double _l = ActualWidth / 2 + l * cos + t * sin;
                double _t = ActualHeight / 2 - l * sin + t * cos;

                Canvas.SetLeft(data.Data, _l);
                Canvas.SetTop(data.Data, _t);
                Canvas.SetLeft(data.Label, Canvas.GetLeft(data.Data) + data.Data.Width / 2);
                Canvas.SetTop(data.Label, Canvas.GetTop(data.Data) - data.Data.Height / 2);

                if (data.Line != null)
                {
                    data.Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + (_elements[VisualData[i].LineIndex].Data.Width / 2);
                    data.Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + (_elements[VisualData[i].LineIndex].Data.Height / 2);
                    data.Line.X2 = Canvas.GetLeft(data.Data) + (data.Data.Width / 2);
                    data.Line.Y2 = Canvas.GetTop(data.Data) + (data.Data.Height / 2);
                }
                i++;
            }
        }
        #endregion
    }
}
