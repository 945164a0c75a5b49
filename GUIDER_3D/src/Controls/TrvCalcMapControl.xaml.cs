/*
 * Draws a list of points as small markers on a canvas, each with a caption and an optional line to
 * another point, and lets the user pan, drag, zoom and rotate that drawing. Assigning VisualData
 * rebuilds everything in InternalUpdateVisualData, which places each point by its offset from the
 * first one, adds the shapes to the canvas and calls ZoomExtent to fit them. After that, every
 * view change moves the existing shapes directly. Move shifts them, Zoom pushes them away from or
 * pulls them toward a centre point, and Rotate turns them around the control's centre, and each of
 * these also updates labels and line ends. The methods share _elements, kept in the same order as
 * VisualData, plus the zoom level, the rotation total and the mouse fields that the handlers and
 * buttons update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    /// <summary>
    /// TrvCalcMapControl.xaml 的互動邏輯
    /// </summary>
    public partial class TrvCalcMapControl : UserControl
    {
        /// <summary>
        /// Setting this property to a different list rebuilds the drawing through
        /// OnVisualDataPropertyChangedCallback. Editing the same list in place raises no change, so
        /// the drawing stays as it was.
        /// </summary>
        public static readonly DependencyProperty VisualDataProperty =
            DependencyProperty.Register("VisualData", typeof(List<TrvCalcVisualData>), typeof(TrvCalcMapControl),
                                        new PropertyMetadata(null, new PropertyChangedCallback(OnVisualDataPropertyChangedCallback)));
        public List<TrvCalcVisualData> VisualData
        {
            get
            {
                return (List<TrvCalcVisualData>)GetValue(VisualDataProperty);
            }
            set
            {
                SetValue(VisualDataProperty, value);
            }
        }

        /// <summary>
        /// Defaults to true. When false, the toolbar panel and the north indicator are collapsed
        /// and every mouse handler returns at once, but the button handlers do not check this
        /// value.
        /// </summary>
        public static readonly DependencyProperty EnableControlProperty =
            DependencyProperty.Register("EnableControl", typeof(bool), typeof(TrvCalcMapControl),
                                        new PropertyMetadata(true, new PropertyChangedCallback(OnEnableControlPropertyChangedCallback)));
        public bool EnableControl
        {
            get
            {
                return (bool)GetValue(EnableControlProperty);
            }
            set
            {
                SetValue(EnableControlProperty, value);
            }
        }

        /// <summary>
        /// Degrees added to or taken from the rotation total on each rotate-button click; defaults
        /// to 10.
        /// </summary>
        public static readonly DependencyProperty RotateAngleProperty =
            DependencyProperty.Register("RotateAngle", typeof(int), typeof(TrvCalcMapControl),
                                        new PropertyMetadata(10));
        public int RotateAngle
        {
            get
            {
                return (int)GetValue(RotateAngleProperty);
            }
            set
            {
                SetValue(RotateAngleProperty, value);
            }
        }

        /// <summary>
        /// Limits for _zoomlevel. Zoom changes that level by exactly one per call whatever its
        /// scale, so these limit a count of zoom steps, not a magnification.
        /// </summary>
        private const int MAX_ZOOM = 100;         // 最大放大等級
        private const int MIN_ZOOM = -100;        // 最小放大等級
        /// <summary>
        /// Net count of Zoom calls since the last rebuild: +1 for each zoom in and -1 for each zoom
        /// out.
        /// </summary>
        private int _zoomlevel = 0;               // 目前放大等級
        /// <summary>
        /// Running rotation total in degrees from the rotate buttons; each rebuild resets it to 0.
        /// </summary>
        private int _rotate = 0;                  // 目前旋轉角度

        /// <summary>
        /// Holds the mouse-down point. While dragging, each move replaces it with the latest
        /// pointer position, so every move applies only the new delta.
        /// </summary>
        private double _diffX, _diffY;            // 滑鼠距離基準點的位移量

        private static readonly double CIRCLE_SIZE = 10;                                               // 圓形繪圖大小
        private static readonly double CIRCLE_STROKE = 1;                                              // 圓形繪圖筆畫大小
        private static readonly Color CIRCLE_COLOR = Colors.Black;                                     // 圓形繪圖筆畫顏色
        private static readonly double TRIANGLE_SIZE = 10;                                             // 三角形繪圖大小
        private static readonly double TRIANGLE_STROKE = 1;                                            // 三角形繪圖筆畫大小
        private static readonly Color TRIANGLE_COLOR = Colors.Red;                                     // 三角形繪圖筆畫顏色
        private static readonly double LINE_STROKE = 0.5;                                              // 線條繪圖筆畫大小
        private static readonly Color LINE_COLOR = Colors.Black;                                       // 線條繪圖筆畫顏色
        /// <summary>
        /// Set by a press when neither zoom nor pan is checked, and cleared on mouse up.
        /// </summary>
        private bool _inDragMove = false;                                                              // 是否進入拖曳模式
        /// <summary>
        /// Kept in the same order as VisualData. Move, Zoom and Rotate find a line's other end by
        /// using VisualData[i].LineIndex as a position in this list.
        /// </summary>
        private List<TrvCalcElementData> _elements = new List<TrvCalcElementData>();                   // 繪圖元件
        /// <summary>
        /// False when the last rebuild found a zero-size control; UserControl_SizeChanged then
        /// retries the rebuild on the next size change.
        /// </summary>
        private bool _isInitialize = true;                                                             // 是否完成初始化
        /// <summary>
        /// Both rectangles exist only between a mouse down in zoom mode and the next mouse up. The
        /// first is solid black and the second is a dashed coloured copy at the same place.
        /// </summary>
        private Rectangle _zoomRect1 = null;                                                           // 縮放框線1
        private Rectangle _zoomRect2 = null;                                                           // 縮放框線2

        public TrvCalcMapControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes a VisualData change to the owning instance so the drawing is rebuilt.
        /// </summary>
        private static void OnVisualDataPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TrvCalcMapControl control = d as TrvCalcMapControl;
            if (control != null)
            {
                control.InternalUpdateVisualData();
            }
        }

        /// <summary>
        /// Shows the toolbar panel and the north indicator only while the new value is true.
        /// </summary>
        private static void OnEnableControlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TrvCalcMapControl control = d as TrvCalcMapControl;
            if (control != null)
            {
                control.StackPanel.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
                control.north.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Rebuilds the whole drawing from VisualData and resets the zoom level and rotation to
        /// zero. A zero width or height means layout has not run yet, so it records that and
        /// returns without drawing.
        /// </summary>
        private void InternalUpdateVisualData()
        {
            if(this.ActualWidth ==0 || this.ActualHeight == 0)
            {
                _isInitialize = false;
                return;
            }
            else
            {
                _isInitialize = true;
            }

            // The new markers start unscaled and unrotated, so the counters must match that state
            // before ZoomExtent counts its steps.
            _zoomlevel = 0;
            _rotate = 0;

            north.Visibility = Visibility.Visible;

            // 清除目前繪圖結果
            Canvas.Children.Clear();
            _elements = new List<TrvCalcElementData>();

            // 若無消息則結束
            if (this.VisualData == null || this.VisualData.Count == 0)
            {
                return;
            }

            // The first point is the origin: it lands at the control's centre, and every other
            // point is placed by its offset from it.
            double raw_x = this.VisualData[0].Coordinate.X;
            double raw_y = this.VisualData[0].Coordinate.Y;

            for (int i_data = 0; i_data < VisualData.Count; ++i_data)
            {
                Canvas data = null;
                Line line = null;

                // 控制項
                data = GetDesign(this.VisualData[i_data]);

                // The sign branches reduce to x = X - raw_x and y = raw_y - Y. A larger X goes
                // right and a larger Y goes up on screen, even though Canvas top grows downward.
                double x;
                if (this.VisualData[i_data].Coordinate.X > raw_x)
                {
                    x = Math.Abs(this.VisualData[i_data].Coordinate.X - raw_x);
                }
                else
                {
                    x = -Math.Abs(this.VisualData[i_data].Coordinate.X - raw_x);
                }
                double y;
                if (this.VisualData[i_data].Coordinate.Y > raw_y)
                {
                    y = -Math.Abs(this.VisualData[i_data].Coordinate.Y - raw_y);
                }
                else
                {
                    y = Math.Abs(this.VisualData[i_data].Coordinate.Y - raw_y);
                }

                // Offsets are divided by 20, and the 5 is half the 10-pixel marker, which centres
                // the marker on its point. Example: in a 400 by 300 control, a point 200 right of
                // and 100 above the first gets left 10 + 200 - 5 = 205 and top -5 + 150 - 5 = 140.
                Canvas.SetLeft(data, x / 20 + (this.ActualWidth / 2) - 5);
                Canvas.SetTop(data, y / 20 + (this.ActualHeight / 2) - 5);

                // 標籤
                TextBlock label = new TextBlock();
                int fontSize = 12;
                label.FontSize = fontSize == 0 ? 1 : fontSize;
                label.Visibility = fontSize == 0 ? Visibility.Collapsed : Visibility.Visible;
                string caption = string.Empty;
                // A negative Index leaves the caption empty, but the label is still created and
                // added.
                if (this.VisualData[i_data].Index >= 0)
                {
                    caption = this.VisualData[i_data].Caption;
                }
                label.Text = caption;
                label.FontFamily = (FontFamily)new FontFamilyConverter().ConvertFromString("MS UI Gothic");
                label.HorizontalAlignment = HorizontalAlignment.Left;
                label.VerticalAlignment = VerticalAlignment.Center;

                // The label's left edge sits at the marker's horizontal middle and its top half a
                // marker above the marker's top. Rotate restores this offset, while Zoom uses a
                // different one.
                Canvas.SetLeft(label, Canvas.GetLeft(data) + data.Width / 2);
                Canvas.SetTop(label, Canvas.GetTop(data) - data.Height / 2);

                // 線條
                if (this.VisualData[i_data].LineIndex >= 0)
                {
                    // Only a non-negative LineIndex with connection kind Line gets a Line object.
                    // Its end points are not set here; they are first set by Zoom, which
                    // ZoomExtent calls at the end of this method.
                    TrvCalcConnect currLine = this.VisualData[i_data].Line;

                    switch (currLine)
                    {
                        case TrvCalcConnect.Line:
                            {
                                line = new Line()
                                {
                                    StrokeThickness = LINE_STROKE,
                                    Stroke = new SolidColorBrush(LINE_COLOR)
                                };
                            }
                            break;
                    }
                }

                _elements.Add(new TrvCalcElementData() { Index = this.VisualData[i_data].Index, Data = data, Label = label, Line = line });
            }

            // 加入控制項
            foreach (var item in _elements)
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
                    // Lines are inserted at index 0 so they render beneath every marker and label
                    // added before or after them.
                    Canvas.Children.Insert(0, item.Line);
                }
            }

            // Fits the newly placed markers to the control and, through Zoom, gives every line its
            // end points.
            ZoomExtent();
        }

        /// <summary>
        /// Builds a small canvas holding the marker shape for the point's Design, sized to the
        /// shape so callers can centre it with Width/2 and Height/2. A Design matching no case
        /// gives an empty canvas with no size set.
        /// </summary>
        private Canvas GetDesign(TrvCalcVisualData data)
        {
            Canvas canvas = new Canvas();
            switch (data.Design)
            {
                case TrvCalcDesign.Circle_Empty:
                    {
                        Ellipse circle = new Ellipse()
                        {
                            Width = CIRCLE_SIZE,
                            Height = CIRCLE_SIZE,
                            Stroke = new SolidColorBrush(CIRCLE_COLOR),
                            StrokeThickness = CIRCLE_STROKE
                        };

                        canvas.Children.Add(circle);
                        canvas.Width = CIRCLE_SIZE;
                        canvas.Height = CIRCLE_SIZE;
                    }
                    break;

                case TrvCalcDesign.Triangle_Empty:
                    {
                        // The fourth point repeats the first, which closes the outline; the apex
                        // is at the top centre.
                        Polygon triangle = new Polygon()
                        {
                            Points = new PointCollection()
                            {
                                new Point(0, TRIANGLE_SIZE),
                                new Point(TRIANGLE_SIZE, TRIANGLE_SIZE),
                                new Point(TRIANGLE_SIZE/2, 0),
                                new Point(0, TRIANGLE_SIZE)
                            },
                            Stroke = new SolidColorBrush(TRIANGLE_COLOR),
                            StrokeThickness = TRIANGLE_STROKE
                        };

                        canvas.Children.Add(triangle);
                        canvas.Width = TRIANGLE_SIZE;
                        canvas.Height = TRIANGLE_SIZE;
                    }
                    break;

                case TrvCalcDesign.Triangle_Fill:
                    {
                        Polygon triangle = new Polygon()
                        {
                            Points = new PointCollection()
                            {
                                new Point(0, TRIANGLE_SIZE),
                                new Point(TRIANGLE_SIZE, TRIANGLE_SIZE),
                                new Point(TRIANGLE_SIZE/2, 0),
                                new Point(0, TRIANGLE_SIZE)
                            },
                            Fill = new SolidColorBrush(TRIANGLE_COLOR)
                        };

                        canvas.Children.Add(triangle);
                        canvas.Width = TRIANGLE_SIZE;
                        canvas.Height = TRIANGLE_SIZE;
                    }
                    break;
            }

            return canvas;
        }

        /// <summary>
        /// Starts one of three gestures depending on the toolbar toggles: a checked zoom starts a
        /// box, a checked pan recentres at once, and otherwise a drag begins. The press point is
        /// stored first because both the box and the drag measure from it.
        /// </summary>
        private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!this.EnableControl) return;
            var pos = e.GetPosition(Canvas);

            _diffX = pos.X;
            _diffY = pos.Y;

            if (zoom.IsChecked.GetValueOrDefault())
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
                    StrokeDashArray = new DoubleCollection(new double[] { 4, 4 }),
                    Stroke = new SolidColorBrush(Color.FromArgb(0xff, 0, 0x80, 0x80)),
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
                // Moves the clicked point to the control's centre. The angle steps reduce to dx =
                // |centreX - clickX| and dy = |centreY - clickY|, and a 0/0 result of NaN is
                // replaced by 0. Example: in a 400 by 300 control, a click at (300, 100) gives dx
                // 100, dy 50 and Move(-100, 50).
                double oriX = pos.X;
                double distX = this.ActualWidth / 2;
                double oriY = pos.Y;
                double distY = this.ActualHeight / 2;

                double angle = Math.Atan((distX - oriX) / (distY - oriY));
                if (double.IsNaN(angle))
                {
                    angle = 0.0;
                }
                double tAngle = 90 - angle * 180 / Math.PI;

                double dist = Math.Sqrt(Math.Pow(distX - oriX, 2) + Math.Pow(distY - oriY, 2));
                double dx = Math.Abs(dist * Math.Cos(tAngle * Math.PI / 180));
                double dy = Math.Abs(dist * Math.Sin(tAngle * Math.PI / 180));

                Move(oriX > distX ? -dx : dx, oriY > distY ? -dy : dy);
                // Pan returns before capturing the mouse, so no mouse up is needed to end it.
                return;
            }
            else
            {
                _inDragMove = true;
            }

            // Capture keeps MouseMove and MouseUp arriving even when the pointer leaves the canvas
            // during a drag or box.
            Canvas.CaptureMouse();

        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.EnableControl) return;
            var pos = e.GetPosition(Canvas);

            // Moves by the step since the last event, then makes this position the new reference
            // point.
            if (_inDragMove)
            {
                double dx = pos.X - _diffX;
                double dy = pos.Y - _diffY;
                Move(dx, dy);
                _diffX = pos.X;
                _diffY = pos.Y;
            }

            // Stretches both rectangles from the press point toward the pointer. When the pointer
            // is left of or above that point, the rectangle's edge moves to the pointer so Width
            // and Height stay non-negative. An axis whose pointer coordinate lies outside the
            // control keeps its last size.
            if (zoom.IsChecked.GetValueOrDefault() && _zoomRect1 != null)
            {
                if (pos.X >= 0 && pos.X <= this.ActualWidth)
                {
                    if (pos.X < _diffX)
                    {
                        _zoomRect1.Width = _diffX - pos.X;
                        _zoomRect2.Width = _diffX - pos.X;
                        Canvas.SetLeft(_zoomRect1, pos.X);
                        Canvas.SetLeft(_zoomRect2, pos.X);
                    }
                    else
                    {
                        _zoomRect1.Width = pos.X - _diffX;
                        _zoomRect2.Width = pos.X - _diffX;
                        Canvas.SetLeft(_zoomRect1, _diffX);
                        Canvas.SetLeft(_zoomRect2, _diffX);
                    }
                }

                if (pos.Y >= 0 && pos.Y <= this.ActualHeight)
                {
                    if (pos.Y < _diffY)
                    {
                        _zoomRect1.Height = _diffY - pos.Y;
                        _zoomRect2.Height = _diffY - pos.Y;
                        Canvas.SetTop(_zoomRect1, pos.Y);
                        Canvas.SetTop(_zoomRect2, pos.Y);
                    }
                    else
                    {
                        _zoomRect1.Height = pos.Y - _diffY;
                        _zoomRect2.Height = pos.Y - _diffY;
                        Canvas.SetTop(_zoomRect1, _diffY);
                        Canvas.SetTop(_zoomRect2, _diffY);
                    }
                }
            }
        }

        /// <summary>
        /// Ends a drag, or for a box zoom runs ZoomTo before removing both rectangles. Unchecking
        /// zoom fires Zoom_Unchecked, which re-enables the other buttons.
        /// </summary>
        private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!this.EnableControl) return;
            _inDragMove = false;

            if (_zoomRect1 != null)
            {
                ZoomTo();

                Canvas.Children.Remove(_zoomRect1);
                Canvas.Children.Remove(_zoomRect2);
                _zoomRect1 = null;
                _zoomRect2 = null;
                zoom.IsChecked = false;
            }

            Canvas.ReleaseMouseCapture();
        }

        /// <summary>
        /// Each wheel notch zooms one step about the pointer. The level limit is checked here
        /// because Zoom itself does not check it.
        /// </summary>
        private void Canvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!this.EnableControl) return;
            if ((_zoomlevel == MIN_ZOOM && e.Delta < 0) || (_zoomlevel == MAX_ZOOM && e.Delta > 0))
                return;

            Zoom(e.Delta > 0 ? ZoomMode.In : ZoomMode.Out, e.GetPosition(Canvas));
        }

        /// <summary>
        /// Clears both toggles whenever visibility changes, so neither pan nor zoom stays active
        /// across a hide or show.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            pan.IsChecked = false;
            zoom.IsChecked = false;
        }

        /// <summary>
        /// Only completes a rebuild that was skipped for lack of size; once drawn, later resizes
        /// leave the markers where they are.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if(!_isInitialize)
            {
                InternalUpdateVisualData();
            }
        }

        /// <summary>
        /// Zooms one step about the control's centre unless the level is already at its limit.
        /// </summary>
        private void Zoomin_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MAX_ZOOM)
                return;

            Zoom(ZoomMode.In, new Point(this.ActualWidth / 2, this.ActualHeight / 2));
        }

        private void Zoomout_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MIN_ZOOM)
                return;

            Zoom(ZoomMode.Out, new Point(this.ActualWidth / 2, this.ActualHeight / 2));
        }

        /// <summary>
        /// Keeps the pan and zoom toggles mutually exclusive.
        /// </summary>
        private void Pan_Checked(object sender, RoutedEventArgs e)
        {
            zoom.IsChecked = false;
        }

        /// <summary>
        /// While a box zoom is armed, every other tool button stays disabled until zoom is
        /// unchecked, which Canvas_MouseUp does after each box.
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
        /// Turns the drawing clockwise by RotateAngle. The north indicator gets the negated running
        /// total and is hidden whenever that total is a multiple of 360, including negative ones,
        /// since -360 % 360 is 0.
        /// </summary>
        private void Rotate_Click(object sender, RoutedEventArgs e)
        {
            _rotate -= RotateAngle;
            north.Visibility = (_rotate % 360 == 0) ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;

            Rotate(-RotateAngle);
        }

        /// <summary>
        /// Does the same as Rotate_Click in the other direction, turning the drawing
        /// counterclockwise.
        /// </summary>
        private void Rrotate_Click(object sender, RoutedEventArgs e)
        {
            _rotate += RotateAngle;
            north.Visibility = (_rotate % 360 == 0) ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;

            Rotate(RotateAngle);
        }

        // 移動圖面
        private void Move(double l, double t)
        {
            // Move shifts every marker and label by (l, t). It then redraws each line from the
            // centre of the marker at position LineIndex in _elements to the centre of its own
            // marker.
            int i = 0;
            foreach (TrvCalcElementData item in _elements)
            {
                Canvas.SetLeft(item.Data, Canvas.GetLeft(item.Data) + l);
                Canvas.SetTop(item.Data, Canvas.GetTop(item.Data) + t);
                Canvas.SetLeft(item.Label, Canvas.GetLeft(item.Label) + l);
                Canvas.SetTop(item.Label, Canvas.GetTop(item.Label) + t);

                if (item.Line != null)
                {
                    item.Line.X1 = Canvas.GetLeft(_elements[this.VisualData[i].LineIndex].Data) + _elements[this.VisualData[i].LineIndex].Data.Width / 2;
                    item.Line.Y1 = Canvas.GetTop(_elements[this.VisualData[i].LineIndex].Data) + _elements[this.VisualData[i].LineIndex].Data.Height / 2;
                    item.Line.X2 = Canvas.GetLeft(item.Data) + item.Data.Width / 2;
                    item.Line.Y2 = Canvas.GetTop(item.Data) + item.Data.Height / 2;
                }

                ++i;
            }
        }

        // 縮放圖面
        private void Zoom(ZoomMode mode, Point center, double scale = 0)
        {
            // Zoom moves each marker's top-left away from the centre (In) or toward it (Out) by
            // the fraction scale of its distance; a scale of 0 means 0.5 for In and 0.3 for Out.
            // Example: with centre x 200 and left 300, In at 0.5 gives 350 and Out at 0.3 gives
            // 270. A wheel step in then out therefore leaves distances 1.5 × 0.7 = 1.05 times
            // larger.
            int i = 0;
            foreach (TrvCalcElementData item in _elements)
            {
                double oriX = Canvas.GetLeft(item.Data);
                double distX = center.X;
                double oriY = Canvas.GetTop(item.Data);
                double distY = center.Y;

                // As in the pan code, these steps give dx = |centreX - left| × scale and dy =
                // |centreY - top| × scale; only the branches below choose the sign.
                double angle = Math.Atan((distX - oriX) / (distY - oriY));
                if (double.IsNaN(angle))
                {
                    angle = 0.0;
                }
                double tAngle = 90 - angle * 180 / Math.PI;

                double dist = Math.Sqrt(Math.Pow(distX - oriX, 2) + Math.Pow(distY - oriY, 2));
                // The default is chosen on the first element and then kept in scale, so every
                // later element uses the same value.
                if (scale == 0)
                {
                    scale = mode == ZoomMode.In ? 0.5 : 0.3;
                }
                double dx = Math.Abs(dist * scale * Math.Cos(tAngle * Math.PI / 180));
                double dy = Math.Abs(dist * scale * Math.Sin(tAngle * Math.PI / 180));

                double destX = 0.0;
                double destY = 0.0;
                if (mode == ZoomMode.Out)
                {
                    if (oriX > distX) destX = oriX - dx;
                    else destX = oriX + dx;

                    if (oriY > distY) destY = oriY - dy;
                    else destY = oriY + dy;
                }
                else
                {
                    if (oriX > distX) destX = oriX + dx;
                    else destX = oriX - dx;

                    if (oriY > distY) destY = oriY + dy;
                    else destY = oriY - dy;
                }

                Canvas.SetLeft(item.Data, destX);
                Canvas.SetTop(item.Data, destY);

                // 標籤
                Canvas.SetLeft(item.Label, Canvas.GetLeft(item.Data) + item.Data.Width);
                // With the left edge just set to the marker's right edge, the label's top goes to
                // the marker's vertical middle. This differs from the offset used at build time
                // and in Rotate.
                Canvas.SetTop(item.Label, Canvas.GetTop(item.Data) + item.Data.Height / 2);

                if (item.Line != null)
                {
                    item.Line.X1 = Canvas.GetLeft(_elements[this.VisualData[i].LineIndex].Data) + _elements[this.VisualData[i].LineIndex].Data.Width / 2;
                    item.Line.Y1 = Canvas.GetTop(_elements[this.VisualData[i].LineIndex].Data) + _elements[this.VisualData[i].LineIndex].Data.Height / 2;
                    item.Line.X2 = Canvas.GetLeft(item.Data) + item.Data.Width / 2;
                    item.Line.Y2 = Canvas.GetTop(item.Data) + item.Data.Height / 2;
                }

                ++i;
            }

            // The level moves by one whatever scale was used, so the 0.1 steps in ZoomTo and
            // ZoomExtent count as full steps toward the limits.
            _zoomlevel += mode == ZoomMode.In ? 1 : -1;
        }

        // 縮放至框線範圍
        private void ZoomTo()
        {
            // Centres the drawn box in the control, then zooms in by 10% steps while growing the
            // box by 10% each time. It stops before the box crosses the control's edge, or at
            // MAX_ZOOM. A box whose width and height are both zero is ignored.
            if (_zoomRect1.Width == 0 && _zoomRect1.Height == 0)
            {
                return;
            }
            double l = Canvas.GetLeft(_zoomRect1);
            double r = l + _zoomRect1.Width;
            double t = Canvas.GetTop(_zoomRect1);
            double b = t + _zoomRect1.Height;

            // oriX, oriY is the box centre; the same angle steps as in the pan code reduce to its
            // absolute offsets from the control centre.
            double oriX = r - (r - l) / 2;
            double distX = this.ActualWidth / 2;
            double oriY = b - (b - t) / 2;
            double distY = this.ActualHeight / 2;

            double angle = Math.Atan((distX - oriX) / (distY - oriY));
            if (double.IsNaN(angle))
            {
                angle = 0.0;
            }
            double tAngle = 90 - angle * 180 / Math.PI;

            double dist = Math.Sqrt(Math.Pow(distX - oriX, 2) + Math.Pow(distY - oriY, 2));
            double dx = Math.Abs(dist * Math.Cos(tAngle * Math.PI / 180));
            double dy = Math.Abs(dist * Math.Sin(tAngle * Math.PI / 180));

            // 先移動至中心
            Move(oriX > distX ? -dx : dx, oriY > distY ? -dy : dy);
            // The box is recentred here because Move shifts only markers, labels and lines.
            Canvas.SetLeft(_zoomRect1, (this.ActualWidth - _zoomRect1.Width) / 2);
            Canvas.SetLeft(_zoomRect2, (this.ActualWidth - _zoomRect2.Width) / 2);
            Canvas.SetTop(_zoomRect1, (this.ActualHeight - _zoomRect1.Height) / 2);
            Canvas.SetTop(_zoomRect2, (this.ActualHeight - _zoomRect2.Height) / 2);

            // 再逐次放大
            while (_zoomlevel != MAX_ZOOM)
            {
                l = Canvas.GetLeft(_zoomRect1);
                r = l + _zoomRect1.Width;
                t = Canvas.GetTop(_zoomRect1);
                b = t + _zoomRect1.Height;

                // Zoom In with scale 0.1 multiplies distances from the centre by 1.1, matching the
                // box growth. Example: a 100 by 50 box in a 400 by 300 control reaches about 380
                // wide after 14 steps with its left edge near 10. It then grows once more to about
                // 418, and the next check stops after 15 steps.
                if (l > 0 && r < this.ActualWidth && t > 0 && b < this.ActualHeight)
                {
                    // Each step moves the box's corner out by 5% of its size and grows its size by
                    // 10%, so it stays centred.
                    Canvas.SetLeft(_zoomRect1, l - _zoomRect1.Width * 0.1 / 2);
                    Canvas.SetTop(_zoomRect1, t - _zoomRect1.Height * 0.1 / 2);
                    Canvas.SetLeft(_zoomRect2, l - _zoomRect2.Width * 0.1 / 2);
                    Canvas.SetTop(_zoomRect2, t - _zoomRect2.Height * 0.1 / 2);
                    _zoomRect1.Width += _zoomRect1.Width * 0.1;
                    _zoomRect1.Height += _zoomRect1.Height * 0.1;
                    _zoomRect2.Width += _zoomRect2.Width * 0.1;
                    _zoomRect2.Height += _zoomRect2.Height * 0.1;
                    Zoom(ZoomMode.In, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
                }
                else
                {
                    break;
                }
            }
        }

        // 將圖面縮放至最大範圍
        private void ZoomExtent()
        {
            // 先縮放至最大比例
            while (_zoomlevel != TrvCalcMapControl.MAX_ZOOM)
            {
                // ZoomExtent first zooms in to MAX_ZOOM in 0.1 steps, each multiplying distances
                // by 1.1. From level 0 after a rebuild, that is 100 calls and a factor of 1.1^100,
                // about 13,781.
                Zoom(ZoomMode.In, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
            }

            // Each pass centres the bounding box of the visible markers, then zooms out by 0.1
            // (distances × 0.9). It repeats until the box fits or MIN_ZOOM is reached.
            while (true)
            {
                // NaN marks that no visible marker has been measured yet; the first visible marker
                // sets all four edges.
                double left = double.NaN;
                double right = double.NaN;
                double top = double.NaN;
                double bottom = double.NaN;

                // 計算出目前繪圖範圍
                foreach (var item in _elements)
                {
                    if (item.Data.Visibility != Visibility.Visible)
                    {
                        continue;
                    }

                    double l = Canvas.GetLeft(item.Data);
                    double t = Canvas.GetTop(item.Data);
                    double r = l + item.Data.Width;
                    double b = t + item.Data.Height;

                    if (double.IsNaN(left) || double.IsNaN(right) || double.IsNaN(top) || double.IsNaN(bottom))
                    {
                        left = l;
                        right = r;
                        top = t;
                        bottom = b;
                    }
                    else
                    {
                        if (l < left)
                        {
                            left = l;
                        }
                        if (r > right)
                        {
                            right = r;
                        }
                        if (t < top)
                        {
                            top = t;
                        }
                        if (b > bottom)
                        {
                            bottom = b;
                        }
                    }
                }

                // Bounding-box centre, moved to the control centre using the same reduced angle
                // steps as the pan code.
                double oriX = right - (right - left) / 2;
                double distX = this.ActualWidth / 2;
                double oriY = bottom - (bottom - top) / 2;
                double distY = this.ActualHeight / 2;

                // 先移動至中心
                double angle = Math.Atan((distX - oriX) / (distY - oriY));
                if (double.IsNaN(angle))
                {
                    angle = 0.0;
                }
                double tAngle = 90 - angle * 180 / Math.PI;

                double dist = Math.Sqrt(Math.Pow(distX - oriX, 2) + Math.Pow(distY - oriY, 2));
                double dx = Math.Abs(dist * Math.Cos(tAngle * Math.PI / 180));
                double dy = Math.Abs(dist * Math.Sin(tAngle * Math.PI / 180));

                // The fit test that follows uses the edges measured before this move.
                Move(oriX > distX ? -dx : dx, oriY > distY ? -dy : dy);

                // 若可以容納目前繪圖範圍則結束
                if (left >= 0 && right <= this.ActualWidth && top >= 0 && bottom <= this.ActualHeight)
                {
                    break;
                }

                // 若縮放比例為最小比例則結束
                if (_zoomlevel == TrvCalcMapControl.MIN_ZOOM)
                {
                    break;
                }

                // 縮小比例
                Zoom(ZoomMode.Out, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
            }

            // 再縮小一次
            if (_zoomlevel != MIN_ZOOM)
            {
                // A final step out leaves a margin around the fitted markers, unless the level is
                // already at the minimum.
                Zoom(ZoomMode.Out, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
            }
        }

        // 旋轉圖面
        private void Rotate(int angle)
        {
            // Rotates each marker's top-left about the control centre by angle degrees, then
            // updates labels and lines. Because Canvas y grows downward, 90 sends a marker 1 right
            // of centre to 1 above it, so positive angles turn the drawing counterclockwise on
            // screen.
            int i = 0;
            foreach (TrvCalcElementData item in _elements)
            {
                var cosVal = Math.Cos(angle * Math.PI / 180);
                var sinVal = Math.Sin(angle * Math.PI / 180);
                double vector_x = Canvas.GetLeft(item.Data) - (this.ActualWidth / 2);
                double vector_y = Canvas.GetTop(item.Data) - (this.ActualHeight / 2);
                double dest_x = (this.ActualWidth / 2) + vector_x * cosVal + vector_y * sinVal;
                double dest_y = (this.ActualHeight / 2) - vector_x * sinVal + vector_y * cosVal;
                Canvas.SetLeft(item.Data, dest_x);
                Canvas.SetTop(item.Data, dest_y);

                // 標籤
                Canvas.SetLeft(item.Label, Canvas.GetLeft(item.Data) + item.Data.Width / 2);
                Canvas.SetTop(item.Label, Canvas.GetTop(item.Data) - item.Data.Height / 2);

                if (item.Line != null)
                {
                    item.Line.X1 = Canvas.GetLeft(_elements[this.VisualData[i].LineIndex].Data) + _elements[this.VisualData[i].LineIndex].Data.Width / 2;
                    item.Line.Y1 = Canvas.GetTop(_elements[this.VisualData[i].LineIndex].Data) + _elements[this.VisualData[i].LineIndex].Data.Height / 2;
                    item.Line.X2 = Canvas.GetLeft(item.Data) + item.Data.Width / 2;
                    item.Line.Y2 = Canvas.GetTop(item.Data) + item.Data.Height / 2;
                }

                ++i;
            }
        }

        // 繪圖元件
        private class TrvCalcElementData
        {
            /// <summary>
            /// Screen objects for one VisualData entry, stored in _elements at that entry's
            /// position. Index is copied from the entry, but line lookups use the list position
            /// instead.
            /// </summary>
            public int Index { get; set; }          // 消息內座標點索引
            public Canvas Data { get; set; }        // 元件
            public TextBlock Label { get; set; }    // 標籤
            public Line Line { get; set; }          // 線條
        }

        private enum ZoomMode
        {
            In,
            Out
        }
    }
}
