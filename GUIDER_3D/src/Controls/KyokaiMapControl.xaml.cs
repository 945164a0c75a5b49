/*
 * Draws a list of points as small shapes with labels and optional connecting lines on a WPF
 * canvas, and lets the user pan, zoom and rotate the drawing by moving the shapes themselves
 * rather than by applying a view transform. Setting VisualData rebuilds every shape from the input
 * coordinates, then fits the drawing to the control through ZoomExtent. Mouse handlers, toolbar
 * buttons and toggles then call Move, Zoom and Rotate, which all rewrite the Canvas.Left/Top of
 * each shape and label and re-derive the line endpoints. They share _elements, which holds one
 * entry per VisualData item in the same order, so index i in one list always matches index i in
 * the other. They also share _zoomlevel, which counts net zoom steps and bounds all zooming.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    /// <summary>
    /// KyokaiMapControl.xaml の相互作用ロジック
    /// </summary>
    public partial class KyokaiMapControl : UserControl
    {
        /// <summary>
        /// Zoom steps are counted, not scaled: each Zoom call moves _zoomlevel by one whatever its
        /// scale, and these limits stop wheel, buttons, ZoomTo and ZoomExtent.
        /// </summary>
        private const int MAX_ZOOM = 100;
        private const int MIN_ZOOM = -100;
        
        /// <summary>
        /// The callback fires only when a different list is assigned, so changing the same list in
        /// place does not redraw it.
        /// </summary>
        public static readonly DependencyProperty VisualDataProperty = DependencyProperty.Register("VisualData", typeof(List<KyokaiVisualData>), typeof(KyokaiMapControl), new PropertyMetadata(null, OnVisualDataPropertyChangedCallback));
        public static readonly DependencyProperty EnableControlProperty = DependencyProperty.Register("EnableControl", typeof(bool), typeof(KyokaiMapControl), new PropertyMetadata(true, OnEnableControlPropertyChangedCallback));
        /// <summary>
        /// Degrees added or removed per rotate button click; 10 unless bound otherwise.
        /// </summary>
        public static readonly DependencyProperty RotateAngleProperty = DependencyProperty.Register("RotateAngle", typeof(int), typeof(KyokaiMapControl), new PropertyMetadata(10));

        /// <summary>
        /// Net count of Zoom calls since the last rebuild: +1 per zoom in and -1 per zoom out, kept
        /// within MIN_ZOOM..MAX_ZOOM.
        /// </summary>
        private int _zoomlevel = 0;
        /// <summary>
        /// Cumulative rotation in degrees. Only the north indicator uses it; the shapes are rotated
        /// incrementally.
        /// </summary>
        private int _rotate = 0;

        /// <summary>
        /// Last pointer position on the canvas. It is the previous point during a drag and the
        /// fixed corner while a zoom box is drawn.
        /// </summary>
        private double _diffX = 0d;
        private double _diffY = 0d;

        private bool _inDragMove = false;
        private List<KyokaiElementData> _elements = new List<KyokaiElementData>();
        /// <summary>
        /// False when a rebuild was skipped because the control had no size yet, so that
        /// SizeChanged retries it once layout gives it a size.
        /// </summary>
        private bool _isInitialize = true;

        private Rectangle _zoomRect1 = null;
        private Rectangle _zoomRect2 = null;

        /// <summary>
        /// Every design canvas is this size; the -5 offsets in InternalUpdateVisualData are half of
        /// it and centre each shape on its point.
        /// </summary>
        private static readonly double CIRCLE_SIZE = 10D;
        private static readonly double CIRCLE_STROKE = 1D;
        private static readonly Color CIRCLE_COLOR = Colors.Black;
        private static readonly double LINE_STROKE = 0.5D;
        private static readonly Color LINE_COLOR = Colors.Black;

        public List<KyokaiVisualData> VisualData
        {
            get { return (List<KyokaiVisualData>)GetValue(VisualDataProperty); }
            set { SetValue(VisualDataProperty, value); }
        }

        public bool EnableControl
        {
            get { return (bool)GetValue(EnableControlProperty); }
            set { SetValue(EnableControlProperty, value); }
        }

        public int RotateAngle
        {
            get { return (int)GetValue(RotateAngleProperty); }
            set { SetValue(RotateAngleProperty, value); }
        }

        public KyokaiMapControl()
        {
            InitializeComponent();
        }

        private static void OnVisualDataPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            KyokaiMapControl kmc = d as KyokaiMapControl;
            if(kmc != null)
            {
                kmc.InternalUpdateVisualData();
            }
        }

        private static void OnEnableControlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            KyokaiMapControl kmc = d as KyokaiMapControl;
            if (kmc != null)
            {
                // Turning control off hides StackPanel and the north indicator; turning it on
                // shows both again.
                kmc.StackPanel.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
                kmc.north.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Rebuilds the whole drawing from VisualData and resets zoom and rotation, then fits it to
        /// the control.
        /// </summary>
        private void InternalUpdateVisualData()
        {

            // Positions below depend on ActualWidth/ActualHeight, so with no size yet the build is
            // deferred to UserControl_SizeChanged.
            if(this.ActualWidth == 0 || this.ActualHeight == 0)
            {
                _isInitialize = false;
                return;
            }

            _isInitialize = true;
            _zoomlevel = 0;
            _rotate = 0;
            this.north.Visibility = Visibility.Hidden;

            Canvas.Children.Clear();
            _elements = new List<KyokaiElementData>();

            if (VisualData == null || VisualData.Count == 0)
            {
                return;
            }

            // All positions are relative to the first item, which is placed at the control centre.
            var ZeroCoordinate = VisualData[0].Coordinate;

            for (int i = 0; i < VisualData.Count; i++)
            {
                Canvas design = null;
                Line line = null;

                design = GetDesign(VisualData[i]);

                // Both ternaries reduce to plain differences: x = X - X0 and y = -(Y - Y0), so a
                // larger Y is drawn higher. Example: item at (X0+200, Y0+100) becomes x=200,
                // y=-100, which after /20 is 10 right of and 5 above the first item.
                double x = VisualData[i].Coordinate.X > ZeroCoordinate.X ? Math.Abs(VisualData[i].Coordinate.X - ZeroCoordinate.X) : -Math.Abs(VisualData[i].Coordinate.X - ZeroCoordinate.X);
                double y = VisualData[i].Coordinate.Y > ZeroCoordinate.Y ? -Math.Abs(VisualData[i].Coordinate.Y - ZeroCoordinate.Y) : Math.Abs(VisualData[i].Coordinate.Y - ZeroCoordinate.Y);

               

                // Scale 1:20 about the control centre, minus half the shape size so that the
                // shape's centre sits on the point.
                Canvas.SetLeft(design, x / 20D + ActualWidth / 2 - 5);
                Canvas.SetTop(design, y / 20D + ActualHeight / 2 - 5);

                TextBlock label = new TextBlock();

                // Font size is fixed at 12, so the zero-size branches below never apply.
                int fontSize = 12;
                label.FontSize = fontSize == 0 ? 1 : fontSize;
                label.Visibility = fontSize == 0 ? Visibility.Collapsed : Visibility.Visible;

                string seatLabel = string.Empty;
                // A negative Index leaves the label empty, but it is still created and positioned.
                if (VisualData[i].Index >= 0)
                {
                    seatLabel = VisualData[i].Caption;
                }

                label.Text = seatLabel; 
                label.FontFamily = (FontFamily)new FontFamilyConverter().ConvertFromString("MS UI Gothic");
                label.HorizontalAlignment = HorizontalAlignment.Left;
                label.VerticalAlignment = VerticalAlignment.Center;

                // Label starts at the shape's horizontal centre and half a shape height above its
                // top.
                Canvas.SetLeft(label, Canvas.GetLeft(design) + design.Width / 2);
                Canvas.SetTop(label, Canvas.GetTop(design) - design.Height / 2);

                // LineIndex is a position in this same list; the line is created here without
                // endpoints, and Move, Zoom or Rotate fill them in. ZoomExtent always calls Zoom,
                // so the endpoints are set before display.
                if (VisualData[i].LineIndex >= 0)
                {
                    switch (VisualData[i].Line)
                    {
                        case KyokaiConnect.Line:

                            line = new Line()
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(LINE_COLOR),
                            };

                            break;
                    }
                }

                _elements.Add(new KyokaiElementData()
                {
                    Index = VisualData[i].Index,
                    Data = design,
                    Label = label,
                    Line = line
                });
            }

            foreach (KyokaiElementData element in _elements)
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
                    // Lines are inserted at the front of the child list so they render beneath all
                    // shapes and labels.
                    Canvas.Children.Insert(0, element.Line);
                }
            }

            ZoomExtent();
        }

        /// <summary>
        /// Wraps one ellipse in a 10x10 canvas. Plot uses a transparent stroke, so it is invisible
        /// but still counts in ZoomExtent's bounds. For a design value not listed, the canvas is
        /// returned empty with no size set.
        /// </summary>
        private Canvas GetDesign(KyokaiVisualData data)
        {
            Canvas canvas = new Canvas();
            switch (data.Design)
            {
                case KyokaiDesign.Plot:

                    Ellipse ellipse1 = new Ellipse()
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Stroke = new SolidColorBrush(Colors.Transparent),
                        StrokeThickness = CIRCLE_STROKE,
                    };
                    canvas.Children.Add(ellipse1);
                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;

                    break;

                case KyokaiDesign.Circle_Empty:

                    Ellipse ellipse2 = new Ellipse()
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Stroke = new SolidColorBrush(CIRCLE_COLOR),
                        StrokeThickness = CIRCLE_STROKE,
                    };                    
                    canvas.Children.Add(ellipse2);
                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;

                    break;

                case KyokaiDesign.Circle_Fill:

                    Ellipse ellipse3 = new Ellipse()
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Fill = new SolidColorBrush(CIRCLE_COLOR),
                    };
                    canvas.Children.Add(ellipse3);
                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;

                    break;
            }

            return canvas;
        }

        private enum ZoomMode
        {
            In = 0,
            Out = 1,
        }

        /// <summary>
        /// Behaviour depends on the toggles. With zoom checked, the press starts a zoom box. With
        /// pan checked, it recentres the clicked point at once. With neither, it starts a drag.
        /// </summary>
        private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!EnableControl)
                return;

            Point pos = e.GetPosition(Canvas);

            // Stored as the press position on the canvas. It is used as the drag's previous point
            // and as the fixed corner of the zoom rectangle.
            _diffX = pos.X;
            _diffY = pos.Y;         
            
            if (zoom.IsChecked == true)
            {
                // Two zero-size rectangles are stacked at the press point, one solid and one
                // dashed; MouseMove grows both and MouseUp uses them for ZoomTo.
                _zoomRect1 = new Rectangle()
                {
                    StrokeThickness = 1.5D,
                    Stroke = Brushes.Black,
                    Width = 0,
                    Height = 0,
                };
                Canvas.SetLeft(_zoomRect1, _diffX);
                Canvas.SetTop(_zoomRect1, _diffY);

                _zoomRect2 = new Rectangle()
                {
                    StrokeThickness = 1.5D,
                    StrokeDashArray = new DoubleCollection(new double[] { 4, 4 }),
                    Stroke= new SolidColorBrush(Color.FromArgb(255, 0, 128, 128)),
                    Width = 0,
                    Height = 0,
                };
                Canvas.SetLeft(_zoomRect2, _diffX);
                Canvas.SetTop(_zoomRect2, _diffY);

                Canvas.Children.Add(_zoomRect1);
                Canvas.Children.Add(_zoomRect2);
            }
            else if(pan.IsChecked == true)
            {
                double x = pos.X;
                double x0 = ActualWidth / 2;
                double y = pos.Y;
                double y0 = ActualHeight / 2;

                // The angle and trig steps reduce to dx = |x0 - x| and dy = |y0 - y|, so Move
                // shifts by exactly (x0 - x, y0 - y). Example: clicking (300,100) in a 400x300
                // control moves everything by (-100,+50), bringing that point to the centre. A
                // click on the centre gives 0/0, which is NaN, handled as 0 with q3 = 0, so
                // nothing moves.
                double tangent = Math.Atan((x0 - x) / (y0 - y));
                if (double.IsNaN(tangent))
                    tangent = 0;

                double q2 = 90 - (tangent * 180 / Math.PI);
                double q3 = Math.Sqrt(Math.Pow(x0 - x, 2) + Math.Pow(y0 - y, 2));

                double dx = Math.Abs(q3 * Math.Cos(q2 * (Math.PI / 180)));
                double dy = Math.Abs(q3 * Math.Sin(q2 * (Math.PI / 180)));

                Move(x > x0 ? -dx : dx, y > y0 ? -dy : dy);
                // Pan returns before capturing the mouse, because it finishes on the press.
                return;
            }
            else
            {
                _inDragMove = true;
            }

            // Capture keeps MouseMove and MouseUp arriving when the pointer leaves the canvas
            // during a drag or zoom box.
            Canvas.CaptureMouse();
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!EnableControl)
                return;

            Point pos = e.GetPosition(Canvas);

            if (_inDragMove)
            {
                // Drag moves by the offset since the previous event, then stores the new point, so
                // the deltas do not add up twice.
                double l = pos.X - _diffX;
                double t = pos.Y - _diffY;

                Move(l, t);

                _diffX = pos.X;
                _diffY = pos.Y;
            }

            if (zoom.IsChecked == true && _zoomRect1 != null)
            {
                // Each axis is updated only while the pointer is inside the control on that axis,
                // so the box stays at its last inside size. The smaller coordinate becomes
                // Left/Top, so the box grows in either direction from the press point.
                if (pos.X >= 0 && pos.X <= ActualWidth )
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

                if (pos.Y >= 0 && pos.Y <= ActualHeight)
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

        private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!EnableControl)
                return;

            // Ends any drag. A non-null _zoomRect1 means a zoom box was being drawn, which MouseUp
            // now applies and removes.
            _inDragMove = false;
            
            if (_zoomRect1 != null)
            {
                ZoomTo();

                Canvas.Children.Remove(_zoomRect1);
                Canvas.Children.Remove(_zoomRect2);
                _zoomRect1 = null;
                _zoomRect2 = null;

                // Zoom-box mode ends after one use.
                zoom.IsChecked = false;
            }

            Canvas.ReleaseMouseCapture();
        }

        private void Canvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!EnableControl)
                return;

            // Wheel up zooms in and wheel down zooms out, about the pointer position, within the
            // zoom limits.
            if ((_zoomlevel == MIN_ZOOM && e.Delta < 0) || (_zoomlevel == MAX_ZOOM && e.Delta > 0))
                return;

            Zoom(e.Delta > 0 ? ZoomMode.In : ZoomMode.Out, e.GetPosition(Canvas));
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Showing or hiding the control clears both mode toggles, so it never starts in pan or
            // zoom-box mode.
            pan.IsChecked = false;
            zoom.IsChecked = false;
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Rebuilds only when the earlier build was deferred; later resizes keep the current
            // view.
            if(_isInitialize == false)
            {
                InternalUpdateVisualData();
            }
        }

        private void Zoomin_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MAX_ZOOM)
                return;
            // Buttons zoom about the control centre with Zoom's default scales, ×1.5 in and ×0.7
            // out.
            Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2));
        }

        private void Zoomout_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MIN_ZOOM)
                return;
            Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2));
        }

        /// <summary>
        /// Pan and zoom-box modes exclude each other.
        /// </summary>
        private void Pan_Checked(object sender, RoutedEventArgs e)
        {
            zoom.IsChecked = false;
        }

        private void Zoom_Checked(object sender, RoutedEventArgs e)
        {
            // While zoom-box mode is active, the other view buttons are disabled, and
            // Zoom_Unchecked enables them again.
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
            // A positive angle passed to Rotate turns the drawing counter-clockwise on screen, so
            // this button turns it clockwise. The north indicator gets the opposite of the
            // cumulative angle and is hidden whenever that is a whole multiple of 360, negatives
            // included.
            _rotate -= RotateAngle;
            north.Visibility =_rotate % 360 == 0 ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(-RotateAngle);
        }

        private void Rrotate_Click(object sender, RoutedEventArgs e)
        {
            _rotate += RotateAngle;
            north.Visibility = _rotate % 360 == 0 ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(RotateAngle);
        }

        /// <summary>
        /// Shifts every shape and label by (l, t) and redraws each line between the centres of its
        /// two shapes. It relies on _elements and VisualData having the same order and length.
        /// </summary>
        private void Move(double l, double t)
        {
            for (int i = 0; i < _elements.Count; i++)
            {
                Canvas.SetLeft(_elements[i].Data, Canvas.GetLeft(_elements[i].Data) + l);
                Canvas.SetTop(_elements[i].Data, Canvas.GetTop(_elements[i].Data) + t);

                Canvas.SetLeft(_elements[i].Label, Canvas.GetLeft(_elements[i].Label) + l);
                Canvas.SetTop(_elements[i].Label, Canvas.GetTop(_elements[i].Label) + t);

                if (_elements[i].Line != null)
                {
                    // X1/Y1 is the centre of the shape named by this item's LineIndex, and X2/Y2
                    // is this item's own centre.
                    _elements[i].Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Width / 2;
                    _elements[i].Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Height / 2;
                    _elements[i].Line.X2 = Canvas.GetLeft(_elements[i].Data) + _elements[i].Data.Width / 2;
                    _elements[i].Line.Y2 = Canvas.GetTop(_elements[i].Data) + _elements[i].Data.Height / 2;
                }
            }
        }

        /// <summary>
        /// Scales each shape's top-left offset from center by 1+scale (In) or 1-scale (Out); the
        /// trig again reduces to dx = scale*|x0 - x|. Example: left 300, centre 200, In at the
        /// default 0.5 gives 350, Out at the default 0.3 gives 270. A scale of 0 selects those
        /// defaults on the first element, and the same value is then used for all of them.
        /// </summary>
        private void Zoom(ZoomMode mode, Point center, double scale = 0)
        {            
            for (int i = 0; i < _elements.Count; i++)
            {
                double x_L = Canvas.GetLeft(_elements[i].Data);
                double x0_L = center.X;
                double y_L = Canvas.GetTop(_elements[i].Data);
                double y0_L = center.Y;

                double tangent = Math.Atan((x0_L - x_L) / (y0_L - y_L));
                if (double.IsNaN(tangent))
                    tangent = 0;

                double q2 = 90 - (tangent * 180 / Math.PI);
                double q3 = Math.Sqrt(Math.Pow(x0_L - x_L, 2) + Math.Pow(y0_L - y_L, 2));

                if (scale == 0)
                    scale = mode == ZoomMode.In ? 0.5 : 0.3;

                double dx = Math.Abs(q3 * scale * Math.Cos(q2 * (Math.PI / 180)));
                double dy = Math.Abs(q3 * scale * Math.Sin(q2 * (Math.PI / 180)));

                double _x = 0;
                double _y = 0;
                
                if (mode == ZoomMode.Out)
                {
                    if (x_L > x0_L)
                        _x = x_L - dx;
                    else
                        _x = x_L + dx;

                    if (y_L > y0_L)
                        _y = y_L - dy;
                    else
                        _y = y_L + dy;
                }
                else
                {
                    if (x_L > x0_L)
                        _x = x_L + dx;
                    else
                        _x = x_L - dx;

                    if (y_L > y0_L)
                        _y = y_L + dy;
                    else
                        _y = y_L - dy;
                }

                Canvas.SetLeft(_elements[i].Data, _x);
                Canvas.SetTop(_elements[i].Data, _y);

                // Here the label is placed at the shape's right edge and its vertical middle.
                Canvas.SetLeft(_elements[i].Label, Canvas.GetLeft(_elements[i].Data) + _elements[i].Data.Width);
                Canvas.SetTop(_elements[i].Label, Canvas.GetTop(_elements[i].Data) + _elements[i].Data.Height / 2);

                if (_elements[i].Line != null)
                {
                    _elements[i].Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Width / 2;
                    _elements[i].Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Height / 2;
                    _elements[i].Line.X2 = Canvas.GetLeft(_elements[i].Data) + _elements[i].Data.Width / 2;
                    _elements[i].Line.Y2 = Canvas.GetTop(_elements[i].Data) + _elements[i].Data.Height / 2;
                }
            }

            // One step per call whatever the scale, so ten 0.1 steps count the same as ten default
            // steps.
            _zoomlevel += (mode == ZoomMode.In ? 1 : -1);
        }

        /// <summary>
        /// Zooms so that the drawn box fills the control. It first moves the box centre to the
        /// control centre, then grows the box 10% about its own centre in step with a 0.1 zoom in.
        /// It stops when the box reaches an edge or the zoom level reaches MAX_ZOOM. Example: a
        /// 100x50 box in a 400x300 control grows 15 times, to about 418 wide, so the content is
        /// magnified about 1.1^15 ≈ 4.2.
        /// </summary>
        private void ZoomTo()
        {
            // A click with no drag leaves both sides at 0 and does nothing; a box with only one
            // zero side still goes on.
            if (_zoomRect1.Width == 0 && _zoomRect1.Height == 0)
                return;

            double x = Canvas.GetLeft(_zoomRect1);
            double x_ = x + _zoomRect1.Width;

            double y = Canvas.GetTop(_zoomRect1);
            double y_ = y + _zoomRect1.Height;

            // Box centre, with the same exact-offset trig as panning to bring it to the control
            // centre.
            double x0 = x_ - (x_ - x) / 2;
            double x0_ = ActualWidth / 2;

            double y0 = y_ - (y_ - y) / 2;
            double y0_ = ActualHeight / 2;

            double tangent = Math.Atan((x0_ - x0) / (y0_ - y0));
            if (double.IsNaN(tangent))
                tangent = 0;

            double q2 = 90 - (tangent * 180 / Math.PI);
            double q3 = Math.Sqrt(Math.Pow(x0_ - x0, 2) + Math.Pow(y0_ - y0, 2));

            double dx = Math.Abs(q3 * Math.Cos(q2 * (Math.PI / 180)));
            double dy = Math.Abs(q3 * Math.Sin(q2 * (Math.PI / 180)));

            Move(x0 > x0_ ? -dx: dx, y0 > y0_ ? -dy : dy);

            // The box is recentred to match the content that Move just shifted.
            Canvas.SetLeft(_zoomRect1, (ActualWidth - _zoomRect1.Width) / 2);
            Canvas.SetLeft(_zoomRect2, (ActualWidth - _zoomRect2.Width) / 2);

            Canvas.SetTop(_zoomRect1, (ActualHeight - _zoomRect1.Height) / 2);
            Canvas.SetTop(_zoomRect2, (ActualHeight - _zoomRect2.Height) / 2);

            while (_zoomlevel != MAX_ZOOM)
            {
                x = Canvas.GetLeft(_zoomRect1);
                x_ = x + _zoomRect1.Width;
                y = Canvas.GetTop(_zoomRect1);
                y_ = y + _zoomRect1.Height;

                if (x <= 0 || x_ >= ActualWidth || y <= 0 || y_ >= ActualHeight)
                    return;
                
                // Shifting Left/Top by half of the 10% growth before growing keeps the box
                // centred.
                Canvas.SetLeft(_zoomRect1, x - (_zoomRect1.Width * 0.1) / 2);
                Canvas.SetTop(_zoomRect1, y - (_zoomRect1.Height * 0.1) / 2);

                Canvas.SetLeft(_zoomRect2, x - (_zoomRect2.Width * 0.1) / 2);
                Canvas.SetTop(_zoomRect2, y - (_zoomRect2.Height * 0.1) / 2);

                _zoomRect1.Width += _zoomRect1.Width * 0.1;
                _zoomRect1.Height += _zoomRect1.Height * 0.1;

                _zoomRect2.Width += _zoomRect2.Width * 0.1;
                _zoomRect2.Height += _zoomRect2.Height * 0.1;

                Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }
        }

        /// <summary>
        /// Fits the drawing to the control. It first zooms in to MAX_ZOOM in 0.1 steps, which from
        /// a fresh build is 100 steps, about ×13,780. It then repeatedly centres the bounding box
        /// of the visible shapes and zooms out by 0.1 until that box fits or MIN_ZOOM is reached.
        /// The drawing is centred before each fit check.
        /// </summary>
        private void ZoomExtent()
        {
            while (_zoomlevel != MAX_ZOOM)
            {
                Zoom(ZoomMode.In, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }
        
            while (true)
            {
                double _maxL = double.NaN;
                double _maxR = double.NaN;
                double _maxT = double.NaN;
                double _maxB = double.NaN;

                foreach (KyokaiElementData element in _elements)
                {
                    if (element.Data.Visibility != Visibility.Visible)
                        continue;

                    double l = Canvas.GetLeft(element.Data);
                    double t = Canvas.GetTop(element.Data);
                    double r = l + element.Data.Width;
                    double b = t + element.Data.Height; 

                    // The first visible shape seeds all four bounds; later shapes only widen them.
                    if (double.IsNaN(_maxL) || double.IsNaN(_maxR) || double.IsNaN(_maxT) || double.IsNaN(_maxB))
                    {
                        _maxL = l;
                        _maxR = r;
                        _maxT = t;
                        _maxB = b;
                    }
                    else
                    {
                        if (l < _maxL)
                            _maxL = l;
                        if (r > _maxR)
                            _maxR = r;
                        if (t < _maxT)
                            _maxT = t;
                        if (b > _maxB)
                            _maxB = b;                            
                    }
                }

                #region 中央揃え
                double x = _maxR - (_maxR - _maxL) / 2;
                double x0 = ActualWidth / 2;

                double y = _maxB - (_maxB - _maxT) / 2;
                double y0 = ActualHeight / 2;

                double tangent = Math.Atan((x0 - x) / (y0 - y));
                if (double.IsNaN(tangent))
                    tangent = 0;

                double q2 = 90 - (tangent * 180 / Math.PI);
                double q3 = Math.Sqrt(Math.Pow(x0 - x, 2) + Math.Pow(y0 - y, 2));

                double dx = Math.Abs(q3 * Math.Cos(q2 * (Math.PI / 180)));
                double dy = Math.Abs(q3 * Math.Sin(q2 * (Math.PI / 180)));

                Move(x > x0 ? -dx : dx, y > y0 ? -dy : dy);
                #endregion

                // The fit check uses the bounds measured before the centring move in this pass.
                if (_maxL >= 0 && _maxR <= ActualWidth && _maxT >= 0 && _maxB <= ActualHeight)
                    break;
                if (_zoomlevel == MIN_ZOOM)
                    break;

                Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }

            // One more 0.1 step out leaves a margin around the fitted drawing, unless the minimum
            // is already reached.
            if (_zoomlevel != MIN_ZOOM)
            {
                Zoom(ZoomMode.Out, new Point(ActualWidth / 2, ActualHeight / 2), 0.1);
            }

        }

        /// <summary>
        /// Rotates each shape's top-left about the control centre: x' = cx + dx·cos + dy·sin and y'
        /// = cy - dx·sin + dy·cos, with screen y pointing down. Example at 90°: a shape 10 right of
        /// centre ends 10 above it. Labels are then reset above and right of each shape, and lines
        /// are redrawn.
        /// </summary>
        private void Rotate(int angle)
        {
            for (int i = 0; i < _elements.Count; i++)
            {
                double qw = Math.Cos(angle * (Math.PI / 180));
                double qx = Math.Sin(angle * (Math.PI / 180));

                double x_L_1 = Canvas.GetLeft(_elements[i].Data) - ActualWidth / 2;
                double y_T_1 = Canvas.GetTop(_elements[i].Data) - ActualHeight / 2;

                double x_L_2 = ActualWidth / 2 + x_L_1 * qw + y_T_1 * qx;
                double y_T_2 = ActualHeight / 2 - x_L_1 * qx + y_T_1 * qw;

                Canvas.SetLeft(_elements[i].Data, x_L_2);
                Canvas.SetTop(_elements[i].Data, y_T_2);

                Canvas.SetLeft(_elements[i].Label, Canvas.GetLeft(_elements[i].Data) + _elements[i].Data.Width / 2);
                Canvas.SetTop(_elements[i].Label, Canvas.GetTop(_elements[i].Data) - _elements[i].Data.Height / 2);

                if (_elements[i].Line != null)
                {
                    _elements[i].Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Width / 2;
                    _elements[i].Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Height / 2;
                    _elements[i].Line.X2 = Canvas.GetLeft(_elements[i].Data) + _elements[i].Data.Width / 2;
                    _elements[i].Line.Y2 = Canvas.GetTop(_elements[i].Data) + _elements[i].Data.Height / 2;
                }
            }
        }

        /// <summary>
        /// View state of one VisualData item: its shape canvas, label and optional line, at the
        /// same list position as the item.
        /// </summary>
        private class KyokaiElementData
        {
            public int Index { get; set; }
            public Canvas Data { get; set; }
            public TextBlock Label { get; set; }
            public Line Line { get; set; }

            public KyokaiElementData()
            {

            }
        }
    }
}
