/*
 * Draws a list of OdanVisualData items as small markers with captions and connecting lines on a
 * WPF canvas, and lets the user pan, drag, zoom with the wheel or a drawn box, rotate and click
 * them. Assigning VisualData rebuilds everything: positions are scaled from the first item's
 * coordinates, then ZoomExtent fits the set into the control. After that, each view change edits
 * the markers' canvas positions directly through Move, Zoom and Rotate, which also redraw each
 * line from the marker at its LineIndex. _elements must keep the same length and order as
 * VisualData, because those three methods look up LineIndex through a shared position counter.
 * Mouse handlers choose their action from the zoom and pan toggles, and a release over a marker
 * raises PointSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    public partial class OdanMapControl : UserControl
    {
        /// <summary>
        /// Direction passed to Zoom: In spreads markers away from the zoom centre, and Out pulls
        /// them toward it.
        /// </summary>
        private enum ZoomMode
        {
            In,
            Out
        }

        /// <summary>
        /// One built entry per VisualData item, added in the same order, so position i here matches
        /// position i in VisualData. Index copies the item's own Index, which is what PointSelected
        /// reports. Line stays null when the item has a negative LineIndex or a connection kind not
        /// handled in the switch.
        /// </summary>
        private class OdanElementData
        {
            public int Index { get; set; }
            public Canvas Data { get; set; }
            public TextBlock Label { get; set; }
            public Line Line { get; set; }
        }

        /// <summary>
        /// Raised from Canvas_MouseUp once for each marker under the release point whose Index is
        /// zero or more.
        /// </summary>
        public event PointSelectedEventHandler PointSelected;
        protected virtual void OnPointSelected(PointSelectedEventArgs e)
        {
            PointSelected?.Invoke(this, e);
        }

        /// <summary>
        /// Setting a new list runs InternalUpdateVisualData through the change callback. Adding or
        /// removing items in the same list instance does not change the property value, so nothing
        /// redraws until a new list is assigned.
        /// </summary>
        public List<OdanVisualData> VisualData
        {
            get { return (List<OdanVisualData>)GetValue(VisualDataProperty); }
            set { SetValue(VisualDataProperty, value); }
        }

        /// <summary>
        /// When true, releasing the mouse over a marker raises PointSelected.
        /// </summary>
        public bool Selectable
        {
            get { return (bool)GetValue(SelectableProperty); }
            set { SetValue(SelectableProperty, value); }
        }

        /// <summary>
        /// When false, all four mouse handlers return at once, and the change callback collapses
        /// the button panel and the north marker.
        /// </summary>
        public bool EnableControl
        {
            get { return (bool)GetValue(EnableControlProperty); }
            set { SetValue(EnableControlProperty, value); }
        }

        /// <summary>
        /// Degrees added or removed by each press of a rotate button. The registered default is 10.
        /// </summary>
        public int RotateAngle
        {
            get { return (int)GetValue(RotateAngleProperty); }
            set { SetValue(RotateAngleProperty, value); }
        }

        /// <summary>
        /// Index holds the selected item's OdanVisualData.Index, not its position in the list.
        /// </summary>
        public class PointSelectedEventArgs : EventArgs
        {
            public int Index { get; set; }
        }

        public delegate void PointSelectedEventHandler(object sender, PointSelectedEventArgs e);

        /// <summary>
        /// Only VisualData and EnableControl have change callbacks. A new Selectable or RotateAngle
        /// value simply takes effect on the next click.
        /// </summary>
        public static readonly DependencyProperty VisualDataProperty = DependencyProperty.Register(nameof(VisualData), typeof(List<OdanVisualData>), typeof(OdanMapControl), new PropertyMetadata(default(List<OdanVisualData>), OnVisualDataPropertyChangedCallback));
        public static readonly DependencyProperty SelectableProperty = DependencyProperty.Register(nameof(Selectable), typeof(bool), typeof(OdanMapControl), new PropertyMetadata(true));
        public static readonly DependencyProperty EnableControlProperty = DependencyProperty.Register(nameof(EnableControl), typeof(bool), typeof(OdanMapControl), new PropertyMetadata(true, OnEnableControlPropertyChangedCallback));
        public static readonly DependencyProperty RotateAngleProperty = DependencyProperty.Register(nameof(RotateAngle), typeof(int), typeof(OdanMapControl), new PropertyMetadata(10));

        /// <summary>
        /// Bounds for _zoomlevel. The buttons, the wheel, ZoomTo and ZoomExtent all stop at these
        /// values.
        /// </summary>
        private const int MAX_ZOOM = 100;
        private const int MIN_ZOOM = -100;

        /// <summary>
        /// Markers are CIRCLE_SIZE units square. Placement subtracts 5 to centre them on their
        /// point, and the selection hit test uses this size.
        /// </summary>
        private static readonly double CIRCLE_SIZE = 10;
        private static readonly double CIRCLE_STROKE = 1;
        private static readonly Color CIRCLE_COLOR = Colors.Black;
        private static readonly double LINE_STROKE = 0.5;
        private static readonly Color LINE_COLOR = Colors.Black;

        /// <summary>
        /// _zoomlevel counts net Zoom calls since the last rebuild. _rotate is the running rotation
        /// in degrees and is used only for the north indicator.
        /// </summary>
        private int _zoomlevel = 0;
        private int _rotate = 0;
        /// <summary>
        /// Hold the press point while a zoom box is drawn, and the last pointer position while
        /// dragging.
        /// </summary>
        private double _diffX;
        private double _diffY;

        /// <summary>
        /// True from a press with no mode toggle checked until the next release.
        /// </summary>
        private bool _inDragMove = false;
        private List<OdanElementData> _elements = new List<OdanElementData>();

        /// <summary>
        /// False when a rebuild was skipped because the control had no size yet;
        /// UserControl_SizeChanged then retries it.
        /// </summary>
        private bool _isInitialize = true;

        /// <summary>
        /// Both rectangles exist only between a press in zoom mode and the following release. A
        /// non-null _zoomRect1 is what makes Canvas_MouseUp run ZoomTo.
        /// </summary>
        private Rectangle _zoomRect1 = null;
        private Rectangle _zoomRect2 = null;

        public OdanMapControl()
        {
            InitializeComponent();
        }

        private static void OnVisualDataPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OdanMapControl control = d as OdanMapControl;
            if (control != null)
            {
                control.InternalUpdateVisualData();
            }
        }

        private static void OnEnableControlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OdanMapControl control = d as OdanMapControl;
            if (control != null)
            {
                // Only the toolbar and the north marker are toggled; the canvas stays visible.
                control.StackPanel.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
                control.north.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void InternalUpdateVisualData()
        {
            // Without a size the centre cannot be found, so the rebuild is postponed and the
            // cleared flag makes the next SizeChanged retry it.
            if (ActualWidth == 0 || ActualHeight == 0)
            {
                _isInitialize = false;
                return;
            }

            _isInitialize = true;

            // A rebuild restarts the view: zoom level and rotation go back to zero, the north
            // marker hides, and everything on the canvas, including any zoom box, is removed.
            _zoomlevel = 0;
            _rotate = 0;
            north.Visibility = Visibility.Hidden;

            Canvas.Children.Clear();

            _elements = new List<OdanElementData>();

            if (VisualData == null || VisualData.Count == 0)
                return;

            // The first item is the origin and lands at the control's centre.
            double cx = VisualData[0].Coordinate.X;
            double cy = VisualData[0].Coordinate.Y;

            for (int i = 0; i < VisualData.Count; i++)
            {
                Canvas data = null;
                Line line = null;

                #region Data

                data = GetDesign(VisualData[i]);

                // dx is the signed X offset from the origin. dy is the Y offset with its sign
                // flipped, because canvas Y grows downward.
                double dx;
                if (VisualData[i].Coordinate.X > cx)
                    dx = Math.Abs(VisualData[i].Coordinate.X - cx);
                else
                    dx = -Math.Abs(VisualData[i].Coordinate.X - cx);

                double dy;
                if (VisualData[i].Coordinate.Y > cy)
                    dy = -Math.Abs(VisualData[i].Coordinate.Y - cy);
                else
                    dy = Math.Abs(VisualData[i].Coordinate.Y - cy);

                // Offsets are divided by 20, moved to the control centre, and shifted back by half
                // a marker so the marker's middle sits on the point. Example: in a 400 by 300
                // control, an item 200 right of and 100 above the origin gets left 10 + 200 − 5 =
                // 205 and top −5 + 150 − 5 = 140.
                Canvas.SetLeft(data, dx / 20 + ActualWidth / 2 - 5);
                Canvas.SetTop(data, dy / 20 + ActualHeight / 2 - 5);

                #endregion

                #region Label

                TextBlock label = new TextBlock();
                // labelsize is fixed at 12 here, so every label is shown at that font size.
                int labelsize = 12;
                label.FontSize = labelsize == 0 ? 1 : labelsize;
                label.Visibility = labelsize == 0 ? Visibility.Collapsed : Visibility.Visible;

                string name = string.Empty;
                // Items with a negative Index get an empty caption.
                if (VisualData[i].Index >= 0)
                {
                    name = VisualData[i].Caption;
                }
                label.Text = name;
                label.FontFamily = Application.Current.Resources["DefaultFont"] as System.Windows.Media.FontFamily;
                label.HorizontalAlignment = HorizontalAlignment.Left;
                label.VerticalAlignment = VerticalAlignment.Center;
                // This is only the starting place. ZoomExtent's Zoom calls move labels to the
                // right of the marker, and Rotate moves them back to this offset.
                Canvas.SetLeft(label, Canvas.GetLeft(data) + data.Width / 2);
                Canvas.SetTop(label, Canvas.GetTop(data) - data.Height / 2);

                #endregion

                #region Line

                // Only an item with a LineIndex of zero or more gets a line. Its endpoints are not
                // set here but by the first Move, Zoom or Rotate, and ZoomExtent's first Zoom call
                // supplies them. Main and Center draw solid lines, while Hojo and Haba draw dashed
                // ones.
                if (VisualData[i].LineIndex >= 0)
                {
                    switch (VisualData[i].Line)
                    {
                        case OdanConnect.Main:
                            line = new Line
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(LINE_COLOR)
                            };
                            break;
                        case OdanConnect.Hojo:
                            line = new Line
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(LINE_COLOR),
                                StrokeDashArray = new DoubleCollection(new double[] { 2, 2 })
                            };
                            break;
                        case OdanConnect.Center:
                            line = new Line
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(LINE_COLOR)
                            };
                            break;
                        case OdanConnect.Haba:
                            line = new Line
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(LINE_COLOR),
                                StrokeDashArray = new DoubleCollection(new double[] { 2, 2 })
                            };
                            break;
                    }
                }

                #endregion

                _elements.Add(new OdanElementData { Index = VisualData[i].Index, Data = data, Label = label, Line = line });
            }

            // Children are added only after all entries are built, so every line can later find
            // the entry at its LineIndex.
            foreach (OdanElementData element in _elements)
            {
                if (element.Data != null)
                {
                    Canvas.Children.Add(element.Data);
                }
                if (element.Label != null)
                {
                    Canvas.Children.Add(element.Label);
                }
                if (element.Line != null)
                {
                    // Inserting at position 0 keeps every line beneath all markers and labels.
                    Canvas.Children.Insert(0, element.Line);
                }
            }

            // ZoomExtent gives the lines their first endpoints through Zoom and fits all markers
            // into view.
            ZoomExtent();
        }

        /// <summary>
        /// Builds a CIRCLE_SIZE square canvas holding one ellipse for the item's design. Any other
        /// design value returns an empty canvas with no size set.
        /// </summary>
        private Canvas GetDesign(OdanVisualData data)
        {
            Canvas result = new Canvas();

            switch (data.Design)
            {
                // Plot has a transparent stroke and no fill, so the marker cannot be seen. It
                // still counts in the coordinate hit test in Canvas_MouseUp and in ZoomExtent's
                // bounds.
                case OdanDesign.Plot:
                {
                    Ellipse circle = new Ellipse
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Stroke = new SolidColorBrush(Colors.Transparent),
                        StrokeThickness = CIRCLE_STROKE,
                    };
                    result.Children.Add(circle);
                    result.Width = CIRCLE_SIZE;
                    result.Height = CIRCLE_SIZE;
                }
                    break;

                case OdanDesign.Circle_Empty:
                {
                    Ellipse circle = new Ellipse
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Stroke = new SolidColorBrush(CIRCLE_COLOR),
                        StrokeThickness = CIRCLE_STROKE,
                    };
                    result.Children.Add(circle);
                    result.Width = CIRCLE_SIZE;
                    result.Height = CIRCLE_SIZE;
                }
                    break;

                case OdanDesign.Circle_Fill:
                {
                    Ellipse circle = new Ellipse
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Fill = new SolidColorBrush(CIRCLE_COLOR),
                    };
                    result.Children.Add(circle);
                    result.Width = CIRCLE_SIZE;
                    result.Height = CIRCLE_SIZE;
                }
                    break;
            }

            return result;
        }

        private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!EnableControl)
                return;

            Point mpos = e.GetPosition(Canvas);
            // The press position on the canvas is the start corner of the zoom box and the
            // reference point for drag movement.
            _diffX = mpos.X;
            _diffY = mpos.Y;

            // Zoom mode starts two zero-size rectangles at the press point: a solid black one and
            // a dashed teal one drawn over it.
            if (zoom.IsChecked.GetValueOrDefault())
            {
                _zoomRect1 = new Rectangle
                {
                    StrokeThickness = 1.5,
                    Stroke = Brushes.Black,
                    Width = 0,
                    Height = 0
                };
                Canvas.SetLeft(_zoomRect1, _diffX);
                Canvas.SetTop(_zoomRect1, _diffY);

                _zoomRect2 = new Rectangle
                {
                    StrokeThickness = 1.5,
                    StrokeDashArray = new DoubleCollection(new double[] { 4, 4 }),
                    Stroke = new SolidColorBrush(Color.FromArgb(255, 0, 128, 128)),
                    Width = 0,
                    Height = 0
                };
                Canvas.SetLeft(_zoomRect2, _diffX);
                Canvas.SetTop(_zoomRect2, _diffY);

                Canvas.Children.Add(_zoomRect1);
                Canvas.Children.Add(_zoomRect2);
            }
            else if (pan.IsChecked.GetValueOrDefault())
            {
                // Pan mode moves the map so the clicked point comes to the control centre. The
                // angle steps reduce to width = |centerX − mouseX| and height = |centerY −
                // mouseY|. The NaN check covers a click exactly on the centre, where 0/0 occurs.
                // Example: in a 400 by 300 control, a click at (300, 100) gives Move(−100, 50), so
                // that point ends at (200, 150).
                double mouseX = mpos.X;
                double centerX = ActualWidth / 2;

                double mouseY = mpos.Y;
                double centerY = ActualHeight / 2;

                double a = Math.Atan((centerX - mouseX) / (centerY - mouseY));
                if (double.IsNaN(a))
                    a = 0;

                double angle = 90 - a * 180 / Math.PI;

                double lineWidth = Math.Sqrt(Math.Pow(centerX - mouseX, 2) + Math.Pow(centerY - mouseY, 2));

                double width = Math.Abs(lineWidth * Math.Cos(angle * Math.PI / 180));
                double height = Math.Abs(lineWidth * Math.Sin(angle * Math.PI / 180));

                Move(mouseX > centerX ? -width : width, mouseY > centerY ? -height : height);

                // Pan acts on the press alone, so it returns without capturing the mouse.
                return;
            }
            else
            {
                // With neither toggle checked, a press starts a drag.
                _inDragMove = true;
            }

            // Capture keeps move and release events arriving when the pointer leaves the canvas;
            // Canvas_MouseUp releases it.
            Canvas.CaptureMouse();
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!EnableControl)
                return;

            Point mpos = e.GetPosition(Canvas);

            // Each move shifts the map by the distance since the last event, then makes the
            // current position the new reference.
            if (_inDragMove)
            {
                double x = mpos.X - _diffX;
                double y = mpos.Y - _diffY;
                Move(x, y);
                _diffX = mpos.X;
                _diffY = mpos.Y;
            }

            // The box keeps a positive size by putting its left or top edge at whichever of the
            // press point and the pointer is smaller. An axis updates only while the pointer is
            // inside the control, so leaving the control holds that side at its last value.
            if (zoom.IsChecked.GetValueOrDefault())
            {
                if (_zoomRect1 != null)
                {
                    if (mpos.X >= 0 && mpos.X <= ActualWidth)
                    {
                        if (mpos.X < _diffX)
                        {
                            _zoomRect1.Width = _diffX - mpos.X;
                            _zoomRect2.Width = _diffX - mpos.X;
                            Canvas.SetLeft(_zoomRect1, mpos.X);
                            Canvas.SetLeft(_zoomRect2, mpos.X);
                        }
                        else
                        {
                            _zoomRect1.Width = mpos.X - _diffX;
                            _zoomRect2.Width = mpos.X - _diffX;
                            Canvas.SetLeft(_zoomRect1, _diffX);
                            Canvas.SetLeft(_zoomRect2, _diffX);
                        }
                    }
                    if (mpos.Y >= 0 && mpos.Y <= ActualHeight)
                    {

                        if (mpos.Y < _diffY)
                        {
                            _zoomRect1.Height = _diffY - mpos.Y;
                            _zoomRect2.Height = _diffY - mpos.Y;
                            Canvas.SetTop(_zoomRect1, mpos.Y);
                            Canvas.SetTop(_zoomRect2, mpos.Y);
                        }
                        else
                        {
                            _zoomRect1.Height = mpos.Y - _diffY;
                            _zoomRect2.Height = mpos.Y - _diffY;
                            Canvas.SetTop(_zoomRect1, _diffY);
                            Canvas.SetTop(_zoomRect2, _diffY);
                        }
                    }
                }
            }
        }

        private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!EnableControl)
                return;

            // The drag flag is cleared on every release, even when no drag was running.
            _inDragMove = false;

            // Unchecking zoom afterwards runs Zoom_Unchecked, which re-enables the other buttons.
            if (_zoomRect1 != null)
            {
                ZoomTo();

                Canvas.Children.Remove(_zoomRect1);
                Canvas.Children.Remove(_zoomRect2);
                _zoomRect1 = null;
                _zoomRect2 = null;
                zoom.IsChecked = false;
            }

            // Selection runs after any release, including the end of a drag or a box zoom. Each
            // marker's CIRCLE_SIZE square, measured from its top-left corner, is tested, so
            // overlapping markers each raise the event. Items with a negative Index never raise
            // it.
            if (Selectable)
            {
                Point mpos = e.GetPosition(Canvas);
                foreach (OdanElementData d in _elements)
                {
                    double left = Canvas.GetLeft(d.Data);
                    double top = Canvas.GetTop(d.Data);
                    if (mpos.X >= left && mpos.X <= (left + CIRCLE_SIZE) &&
                        mpos.Y >= top && mpos.Y <= (top + CIRCLE_SIZE))
                    {
                        if (d.Index >= 0)
                        {
                            PointSelectedEventArgs arg = new PointSelectedEventArgs()
                            {
                                Index = d.Index,
                            };
                            OnPointSelected(arg);
                        }
                    }
                }
            }

            Canvas.ReleaseMouseCapture();
        }

        private void Canvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!EnableControl)
                return;

            // A positive Delta zooms in and any other value zooms out, centred on the pointer. The
            // level limits block only the direction that would pass them.
            if (_zoomlevel == MIN_ZOOM && e.Delta < 0)
                return;

            if (_zoomlevel == MAX_ZOOM && e.Delta > 0)
                return;

            Zoom(e.Delta > 0 ? ZoomMode.In : ZoomMode.Out, e.GetPosition(Canvas));
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hiding or showing the control drops any pan or zoom mode.
            pan.IsChecked = false;
            zoom.IsChecked = false;
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // After a successful build, resizing does not rebuild, so markers keep the canvas
            // positions worked out for the old size.
            if (!_isInitialize)
            {
                InternalUpdateVisualData();
            }
        }

        #region Buttons

        private void Zoomin_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MAX_ZOOM)
                return;

            // Button zooms use the control centre and the default scale.
            Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2));
        }

        private void Zoomout_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MIN_ZOOM)
                return;

            Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2));
        }

        private void Pan_Checked(object sender, RoutedEventArgs e)
        {
            // Pan and zoom are kept mutually exclusive.
            zoom.IsChecked = false;
        }

        private void Zoom_Checked(object sender, RoutedEventArgs e)
        {
            // While a box is drawn, the other view buttons are disabled so no other move, zoom or
            // rotate can run mid-box; Zoom_Unchecked restores them.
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

        private void Rotate_Click(object sender, RoutedEventArgs e)
        {
            // _rotate keeps the running total. The north marker shows only when the total is not a
            // whole turn; C# remainder keeps −360 % 360 at 0, so negative totals work too. The
            // marker turns by −_rotate so it follows the markers. This button turns the view
            // clockwise on screen.
            _rotate -= RotateAngle;
            north.Visibility = (_rotate % 360 == 0) ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(-RotateAngle);
        }

        private void Rrotate_Click(object sender, RoutedEventArgs e)
        {
            // The opposite turn: counterclockwise on screen, with a clockwise-negative angle on
            // the north marker.
            _rotate += RotateAngle;
            north.Visibility = (_rotate % 360 == 0) ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(RotateAngle);
        }

        #endregion

        /// <summary>
        /// Shifts every marker and label by (l, t), then redraws each line from the centre of the
        /// marker at its LineIndex to the centre of its own marker. index walks VisualData in step
        /// with _elements, so the two must have the same length and order, and each LineIndex must
        /// be a valid position in them.
        /// </summary>
        private void Move(double l, double t)
        {
            int index = 0;

            foreach (OdanElementData elementData in _elements)
            {
                Canvas.SetLeft(elementData.Data, Canvas.GetLeft(elementData.Data) + l);
                Canvas.SetTop(elementData.Data, Canvas.GetTop(elementData.Data) + t);

                Canvas.SetLeft(elementData.Label, Canvas.GetLeft(elementData.Label) + l);
                Canvas.SetTop(elementData.Label, Canvas.GetTop(elementData.Label) + t);

                if (elementData.Line != null)
                {
                    elementData.Line.X1 = Canvas.GetLeft(_elements[VisualData[index].LineIndex].Data) + _elements[VisualData[index].LineIndex].Data.Width / 2;
                    elementData.Line.Y1 = Canvas.GetTop(_elements[VisualData[index].LineIndex].Data) + _elements[VisualData[index].LineIndex].Data.Height / 2;
                    elementData.Line.X2 = Canvas.GetLeft(elementData.Data) + elementData.Data.Width / 2;
                    elementData.Line.Y2 = Canvas.GetTop(elementData.Data) + elementData.Data.Height / 2;
                }

                index++;
            }
        }

        /// <summary>
        /// Scales every marker's top-left corner about center. In moves it to center plus (1 +
        /// scale) times its offset, and Out moves it to center plus (1 − scale) times it. The angle
        /// steps reduce to scale·|cx − x| and scale·|cy − y|. With scale 0, In uses 0.5 and Out
        /// uses 0.3, so one of each leaves offsets at 1.5 × 0.7 = 1.05. Example: with cx 200, x 300
        /// becomes 350 on In and 270 on Out.
        /// </summary>
        private void Zoom(ZoomMode mode, Point center, double scale = 0)
        {
            int index = 0;

            foreach (OdanElementData element in _elements)
            {
                double x = Canvas.GetLeft(element.Data);
                double cx = center.X;

                double y = Canvas.GetTop(element.Data);
                double cy = center.Y;

                double a = Math.Atan((cx - x) / (cy - y));
                if (double.IsNaN(a))
                    a = 0;

                double angle = 90 - a * 180 / Math.PI;

                double lineWidth = Math.Sqrt(Math.Pow(cx - x, 2) + Math.Pow(cy - y, 2));

                // scale is replaced on the first element and kept for the rest, so every element
                // uses the same factor.
                if (scale == 0)
                {
                    scale = mode == ZoomMode.In ? 0.5 : 0.3;
                }

                double width = Math.Abs(lineWidth * scale * Math.Cos(angle * Math.PI / 180));
                double height = Math.Abs(lineWidth * scale * Math.Sin(angle * Math.PI / 180));

                double px = 0;
                double py = 0;

                if (mode == ZoomMode.Out)
                {
                    if (x > cx) px = x - width;
                    else px = x + width;

                    if (y > cy) py = y - height;
                    else py = y + height;
                }
                else
                {
                    if (x > cx) px = x + width;
                    else px = x - width;

                    if (y > cy) py = y + height;
                    else py = y - height;
                }

                Canvas.SetLeft(element.Data, px);
                Canvas.SetTop(element.Data, py);
                // Labels go to the right of the marker, level with its middle, which is a
                // different offset from the one InternalUpdateVisualData and Rotate use.
                Canvas.SetLeft(element.Label, Canvas.GetLeft(element.Data) + element.Data.Width);
                Canvas.SetTop(element.Label, Canvas.GetTop(element.Data) + element.Data.Height / 2);

                if (element.Line != null)
                {
                    element.Line.X1 = Canvas.GetLeft(_elements[VisualData[index].LineIndex].Data) + _elements[VisualData[index].LineIndex].Data.Width / 2;
                    element.Line.Y1 = Canvas.GetTop(_elements[VisualData[index].LineIndex].Data) + _elements[VisualData[index].LineIndex].Data.Height / 2;
                    element.Line.X2 = Canvas.GetLeft(element.Data) + element.Data.Width / 2;
                    element.Line.Y2 = Canvas.GetTop(element.Data) + element.Data.Height / 2;
                }

                index++;
            }

            // Each call moves the level by one whatever its scale, so a 0.1 step counts as much as
            // a button press.
            _zoomlevel += mode == ZoomMode.In ? 1 : -1;
        }

        /// <summary>
        /// Turns the drawn box into a view. Move first brings the box centre to the control centre,
        /// and the box is recentred to match. Then box and markers both grow by 10% a round until
        /// the box reaches a control edge or the level hits MAX_ZOOM. Example: a 100 by 50 box in a
        /// 400 by 300 control grows for 15 rounds, until its width of about 417 passes 400.
        /// </summary>
        private void ZoomTo()
        {
            // A click without dragging leaves a zero-size box and changes nothing.
            if (_zoomRect1.Width == 0 && _zoomRect1.Height == 0)
                return;

            double lleft = Canvas.GetLeft(_zoomRect1);
            double lright = lleft + _zoomRect1.Width;

            double ltop = Canvas.GetTop(_zoomRect1);
            double lbottom = ltop + _zoomRect1.Height;

            // diffX and diffY are the box centre; the steps below reduce to shifts of |cx − diffX|
            // and |cy − diffY|.
            double diffX = lright - (lright - lleft) / 2;
            double cx = ActualWidth / 2;

            double diffY = lbottom - (lbottom - ltop) / 2;
            double cy = ActualHeight / 2;

            double tan = Math.Atan((cx - diffX) / (cy - diffY));
            if (double.IsNaN(tan))
                tan = 0;

            double angle = 90 - tan * 180 / Math.PI;

            double lineWidth = Math.Sqrt(Math.Pow(cx - diffX, 2) + Math.Pow(cy - diffY, 2));

            double width = Math.Abs(lineWidth * Math.Cos(angle * Math.PI / 180));
            double height = Math.Abs(lineWidth * Math.Sin(angle * Math.PI / 180));

            Move(diffX > cx ? -width : width, diffY > cy ? -height : height);

            Canvas.SetLeft(_zoomRect1, (ActualWidth - _zoomRect1.Width) / 2);
            Canvas.SetLeft(_zoomRect2, (ActualWidth - _zoomRect2.Width) / 2);

            Canvas.SetTop(_zoomRect1, (ActualHeight - _zoomRect1.Height) / 2);
            Canvas.SetTop(_zoomRect2, (ActualHeight - _zoomRect2.Height) / 2);

            while (_zoomlevel != MAX_ZOOM)
            {
                lleft = Canvas.GetLeft(_zoomRect1);
                lright = lleft + _zoomRect1.Width;

                ltop = Canvas.GetTop(_zoomRect1);
                lbottom = ltop + _zoomRect1.Height;

                // The test comes before growing, so the last round can push the box just past an
                // edge.
                if (lleft <= 0 || lright >= ActualWidth || ltop <= 0 || lbottom >= ActualHeight)
                    return;

                // The box is grown by 10% each round and moved up and left by half of that so it
                // stays centred. The points are zoomed by 10% each round.
                Canvas.SetLeft(_zoomRect1, lleft - _zoomRect1.Width * 0.1 / 2);
                Canvas.SetTop(_zoomRect1, ltop - _zoomRect1.Height * 0.1 / 2);

                Canvas.SetLeft(_zoomRect2, lleft - _zoomRect2.Width * 0.1 / 2);
                Canvas.SetTop(_zoomRect2, ltop - _zoomRect2.Height * 0.1 / 2);

                _zoomRect1.Width += _zoomRect1.Width * 0.1;
                _zoomRect1.Height += _zoomRect1.Height * 0.1;

                _zoomRect2.Width += _zoomRect2.Width * 0.1;
                _zoomRect2.Height += _zoomRect2.Height * 0.1;

                Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }
        }

        /// <summary>
        /// Fits all visible markers into the control. It first zooms in by 0.1 steps up to
        /// MAX_ZOOM; from a fresh build at level 0 that is 100 steps of 1.1. Then each round
        /// centres the markers' bounding box and, unless the box fits, zooms out by 0.1, ending
        /// early at MIN_ZOOM. One extra 0.1 step out leaves space around the outermost markers.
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
                foreach (OdanElementData element in _elements)
                {
                    if (element.Data.Visibility != Visibility.Visible)
                        continue;

                    double x = Canvas.GetLeft(element.Data);
                    double y = Canvas.GetTop(element.Data);
                    double r = x + element.Data.Width;
                    double b = y + element.Data.Height;

                    // The NaN start values make the first visible marker set all four bounds.
                    if (double.IsNaN(left) || double.IsNaN(right) || double.IsNaN(top) || double.IsNaN(bottom))
                    {
                        left = x;
                        right = r;
                        top = y;
                        bottom = b;
                    }
                    else
                    {
                        if (x < left) left = x;
                        if (r > right) right = r;
                        if (y < top) top = y;
                        if (b > bottom) bottom = b;
                    }
                }

                double diffX = right - (right - left) / 2;
                double cx = ActualWidth / 2;

                double diffY = bottom - (bottom - top) / 2;
                double cy = ActualHeight / 2;

                double tan = Math.Atan((cx - diffX) / (cy - diffY));
                if (double.IsNaN(tan))
                    tan = 0;

                double angle = 90 - tan * 180 / Math.PI;

                double lineWidth = Math.Sqrt(Math.Pow(cx - diffX, 2) + Math.Pow(cy - diffY, 2));

                double width = Math.Abs(lineWidth * Math.Cos(angle * Math.PI / 180));
                double height = Math.Abs(lineWidth * Math.Sin(angle * Math.PI / 180));

                Move(diffX > cx ? -width : width, diffY > cy ? -height : height);

                // The fit test uses the bounds measured before this round's Move.
                if (left >= 0 && right <= ActualWidth && top >= 0 && bottom <= ActualHeight)
                    break;

                // Stops at the zoom floor even when the markers still do not fit.
                if (_zoomlevel == MIN_ZOOM)
                    break;

                Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }

            if (_zoomlevel != MIN_ZOOM)
            {
                Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }
        }

        /// <summary>
        /// Rotates every marker's top-left corner by angle degrees about the control centre.
        /// Because canvas Y points down, a positive angle turns the view counterclockwise on
        /// screen. Example: angle 90 moves a marker 100 right of centre to 100 above it. Labels
        /// return to the offset used at build time, and lines are redrawn as in Move.
        /// </summary>
        private void Rotate(int angle)
        {
            int index = 0;

            foreach (OdanElementData element in _elements)
            {
                double cos = Math.Cos(angle * Math.PI / 180);
                double sin = Math.Sin(angle * Math.PI / 180);

                double x = Canvas.GetLeft(element.Data) - ActualWidth / 2;
                double y = Canvas.GetTop(element.Data) - ActualHeight / 2;

                double rx = (ActualWidth / 2) + (x * cos) + (y * sin);
                double ry = (ActualHeight / 2) - (x * sin) + (y * cos);

                Canvas.SetLeft(element.Data, rx);
                Canvas.SetTop(element.Data, ry);
                Canvas.SetLeft(element.Label, Canvas.GetLeft(element.Data) + element.Data.Width / 2);
                Canvas.SetTop(element.Label, Canvas.GetTop(element.Data) - element.Data.Height / 2);

                if (element.Line != null)
                {
                    element.Line.X1 = Canvas.GetLeft(_elements[VisualData[index].LineIndex].Data) + _elements[VisualData[index].LineIndex].Data.Width / 2;
                    element.Line.Y1 = Canvas.GetTop(_elements[VisualData[index].LineIndex].Data) + _elements[VisualData[index].LineIndex].Data.Height / 2;
                    element.Line.X2 = Canvas.GetLeft(element.Data) + element.Data.Width / 2;
                    element.Line.Y2 = Canvas.GetTop(element.Data) + element.Data.Height / 2;
                }

                index++;
            }
        }
    }
}
