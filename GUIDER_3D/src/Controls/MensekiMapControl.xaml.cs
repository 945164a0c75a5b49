/*
 * Draws the points in MensekiMapParam.VisualData onto a WPF Canvas as small circles with text
 * labels and optional connecting lines, and lets the user click points, pan, drag, box-zoom,
 * wheel-zoom and rotate the drawing. InternalUpdateVisualData rebuilds one MensekiElementData per
 * data item whenever the parameter changes, or on resize if an earlier build was put off for lack
 * of size. It then either fits the drawing into the control or restores the earlier zoom, rotation
 * and anchor position. Move, Zoom and Rotate change each shape's Canvas.Left/Top directly, with no
 * render transforms, and each recomputes connecting-line endpoints afterwards. The mouse handlers
 * share _diffX/_diffY and the two zoom rectangles, and Zoom keeps _zoomlevel and the scale factors
 * that the scale bar reads.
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

    //
    // アベイラビリティマップ コントロールクラス
    //
    public partial class MensekiMapControl : UserControl
    {
        //
        // DependencyProperty 定義 ---------------------------
        //
        //  MensekiMapParam
        public static readonly DependencyProperty MensekiMapParamProperty =
            DependencyProperty.Register("MensekiMapParam", typeof(MensekiMapParam), typeof(MensekiMapControl),
                new PropertyMetadata(null, new PropertyChangedCallback(OnMensekiParamPropertyChangedCallback)));

        //  EnableControl
        public static readonly DependencyProperty EnableControlProperty =
            DependencyProperty.Register("EnableControl", typeof(bool), typeof(MensekiMapControl),
                new PropertyMetadata(true, new PropertyChangedCallback(OnEnableControlPropertyChangedCallback)));

        //  RotateAngle
        public static readonly DependencyProperty RotateAngleProperty =
            DependencyProperty.Register("RotateAngle", typeof(int), typeof(MensekiMapControl),
                new PropertyMetadata(10));

        //  OnMapPointClickedCommand
        public static readonly DependencyProperty OnMapPointClickedCommandProperty =
            DependencyProperty.Register("OnMapPointClickedCommand", typeof(ICommand), typeof(MensekiMapControl));

        //  EnableScaleBar
        public static readonly DependencyProperty EnableScaleBarProperty =
            DependencyProperty.Register("EnableScaleBar", typeof(bool), typeof(MensekiMapControl),
                new PropertyMetadata(true));

        //
        // ---------------------------------------------------
        //

        //  MensekiMapParam
        public MensekiMapParam MensekiMapParam
        {
            // Assigning a different value raises OnMensekiParamPropertyChangedCallback, which
            // throws away and rebuilds every shape; setting the same instance again does not raise
            // the callback.
            get { return (MensekiMapParam)GetValue(MensekiMapParamProperty); }
            set { SetValue(MensekiMapParamProperty, value); }
        }

        //  EnableControl
        public bool EnableControl
        {
            // When false, the canvas mouse handlers return at once, so point clicks, dragging, the
            // zoom rectangle and wheel zoom do nothing; the change callback also hides the tool
            // panel and north marker.
            get { return (bool)GetValue(EnableControlProperty); }
            set { SetValue(EnableControlProperty, value); }
        }

        //  RotateAngle
        public int RotateAngle
        {
            // Degrees added to or taken from the accumulated _rotate by each press of a rotate
            // button; the default is 10.
            get { return (int)GetValue(RotateAngleProperty); }
            set { SetValue(RotateAngleProperty, value); }
        }

        //  OnMapPointClickedCommand
        public ICommand OnMapPointClickedCommand
        {
            // Executed with the clicked point's P number, boxed as an int, and only when
            // CanExecute returns true for that same number.
            get { return (ICommand)GetValue(OnMapPointClickedCommandProperty); }
            set { SetValue(OnMapPointClickedCommandProperty, value); }
        }

        //  EnableScaleBar
        public bool EnableScaleBar
        {
            // When false, Zoom hides ScaleCanvas instead of recomputing the scale bar.
            get { return (bool)GetValue(EnableScaleBarProperty); }
            set { SetValue(EnableScaleBarProperty, value); }
        }

        // 描画用データ
        private List<MensekiVisualData> VisualData { get; set; }

        // スケールバー倍率
        private const double BIAS_SCALE = 0.05;

        // 最大ズーム
        private const int MAX_ZOOM = 100;

        // 最小ズーム
        private const int MIN_ZOOM = -100;

        // 大きい丸
        private static readonly double CIRCLE_SIZE = 10;
        // 大きい丸の線の幅
        private static readonly double CIRCLE_STROKE = 1;

        // 線の幅
        private static readonly double LINE_STROKE = 0.5;

        // ズームレベル
        private int _zoomlevel = 0;

        // 回転
        private int _rotate = 0;

        // ドラッグ移動中
        private bool _inDragMove = false;

        // ズームスケール
        private double _zoomScale = 0;

        // 元ズームスケール
        private double _zoomScaleOrigin = 0;

        // 座標位置
        private double _diffX;
        /// <summary>
        /// Hold a mouse position in Canvas coordinates: the fixed start corner of the zoom
        /// rectangle, or, while dragging, the previous position, so that each MouseMove shifts the
        /// drawing by the change since the last event.
        /// </summary>
        private double _diffY;

        // ズーム範囲
        private Rectangle _zoomRect1 = null;
        /// <summary>
        /// Non-null only between a mouse press in zoom mode and the following mouse release;
        /// Canvas_MouseUp decides whether to run ZoomTo by checking _zoomRect1 for null.
        /// </summary>
        private Rectangle _zoomRect2 = null;

        /// <summary>
        /// One entry per VisualData item, in the same order, so the loop counter i in Move, Zoom
        /// and Rotate indexes VisualData in step with this list, and LineIndex picks from this list
        /// the element at the far end of a line.
        /// </summary>
        private List<MensekiElementData> _elements = new List<MensekiElementData>();

        // コントロール初期化シーケンスフラグ
        private bool _isInitialize = true;

        //
        // スタティック メソッド ----------------------
        //

        private static void OnMensekiParamPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only the new parameter is read, through the property; the old value plays no part in
            // the rebuild.
            if (d is MensekiMapControl ctrl)
            {
                ctrl.InternalUpdateVisualData();
            }
        }

        /// <summary>
        /// Shows or collapses the tool panel and the north marker together; the rotate code later
        /// sets the north marker's visibility again on its own.
        /// </summary>
        private static void OnEnableControlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MensekiMapControl ctrl)
            {
                ctrl.StackPanel.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
                ctrl.north.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        //
        // ---------------------------------------------
        //
        public MensekiMapControl()
        {
            // Creates the named XAML parts (Canvas, StackPanel, north, zoom, pan, ScaleCanvas and
            // others) that every handler below uses.
            InitializeComponent();
        }

        // 内部更新メソッド
        private void InternalUpdateVisualData()
        {
            // Before the first layout pass the actual size is 0, and every point would be placed
            // around (0,0); the build is skipped and the flag cleared, so UserControl_SizeChanged
            // calls this method again once a real size exists.
            if (0 == ActualWidth || 0 == ActualHeight)
            {
                _isInitialize = false;
                return;
            }

            // Once set, later size changes no longer start a rebuild, so resizing after a
            // successful build leaves the existing shapes where they are.
            _isInitialize = true;

            // 描画メトリクス 初期化
            VisualData = MensekiMapParam?.VisualData;

            // 現在位置P番号
            int PNo = 0;
            // 現在位置P番号（座標値）
            double X = 0;
            // The old drawing is still on the Canvas at this point; the first label whose P number
            // also occurs in the new data becomes an anchor, and its screen position is kept so
            // the rebuilt view can be shifted back to it.
            double Y = 0;

            // 現在位置P番号の座標値取得
            foreach (System.Windows.UIElement child in Canvas.Children)
            {
                // Children that are not labels (lines, point canvases) keep p_no 0.
                int p_no = 0;
                if (child.GetType() == typeof(TextBlock))
                {
                    // Labels are named "p" plus the P number below, so removing the first
                    // character gives the number.
                    p_no = GetPNoFromControlName((FrameworkElement)child);
                }

                // With null VisualData the null-conditional gives a null count, the comparison is
                // false, and the loop ends without an anchor.
                if (0 < VisualData?.Where(x => x.PNo == p_no).Count())
                {
                    PNo = p_no;
                    X = Canvas.GetLeft(child);
                    Y = Canvas.GetTop(child);
                    break;
                }
            }

            // Removes every old shape, label and line; _elements is replaced so that Move, Zoom
            // and Rotate only ever reach the new objects.
            Canvas.Children.Clear();
            _elements = new List<MensekiElementData>();

            // The scale bar stays hidden until Zoom recomputes it, and it stays hidden when there
            // is no data.
            ScaleCanvas.Visibility = Visibility.Hidden;

            // With null or empty data the canvas stays blank and _elements stays empty, so later
            // Move, Zoom and Rotate calls loop over nothing.
            if (null == VisualData || 0 == VisualData.Count)
            {
                return;
            }

            // キャンバスの原点
            double origX = VisualData[0].Coordinate.X;
            // The first item's coordinate is the origin, and it is drawn at the control's centre;
            // every other point is placed relative to it.
            double origY = VisualData[0].Coordinate.Y;

            for (int i = 0; i < VisualData.Count; i++)
            {
                Canvas design = null;
                Line line = null;

                // デザインを取得する
                design = GetDesign(VisualData[i]);

                // キャンバス座標系position、長さ毎mmで取得
                double posX;
                // This amounts to posX = X - origX, the right-hand side being positive.
                if (VisualData[i].Coordinate.X > origX)
                {
                    posX = Math.Abs(VisualData[i].Coordinate.X - origX);
                }
                else
                {
                    posX = -Math.Abs(VisualData[i].Coordinate.X - origX);
                }
                double posY;
                // This amounts to posY = origY - Y, which flips the axis because screen Y grows
                // downward: origin (1000,2000) and point (1100,1900) give posX 100 and posY 100,
                // so the point is drawn right of and below the centre.
                if (VisualData[i].Coordinate.Y > origY)
                {
                    posY = -Math.Abs(VisualData[i].Coordinate.Y - origY);
                }
                else
                {
                    posY =  Math.Abs(VisualData[i].Coordinate.Y - origY);
                }

                // Canvasのpositionをコントロールのwidthとheightのから計算して求める
                Canvas.SetLeft(design, posX * MensekiMapControl.BIAS_SCALE + ActualWidth / 2 - 5);
                // BIAS_SCALE 0.05 draws 20 coordinate units per pixel, and the 5 is half of
                // CIRCLE_SIZE, so a circle's centre lands on the point: posX 100 in a 400-wide
                // control gives left 5 + 200 - 5 = 200.
                Canvas.SetTop(design, posY * MensekiMapControl.BIAS_SCALE + ActualHeight / 2 - 5);

                TextBlock text = new TextBlock();
                text.Foreground = new SolidColorBrush(Colors.Black);
                // The value is fixed at 12, so the font size is 12 and the label is always
                // visible; the 0 branches would only matter if this value changed.
                int underline = 12;
                text.FontSize = underline == 0 ? 1 : underline;
                text.Visibility = underline == 0 ? Visibility.Collapsed : Visibility.Visible;
                string mark = string.Empty;
                // Items with a negative Index get an empty caption, but they still get a named
                // label, which keeps the P-number lookup working for them.
                if (VisualData[i].Index >= 0)
                {
                    mark = VisualData[i].Caption;
                }
                text.Text = mark;

                //  他のコントロールでPNoを取るのに使う
                text.Name = "p" + VisualData[i].PNo.ToString();
                // The font is looked up by name through FontFamilyConverter.
                text.FontFamily = (FontFamily)new FontFamilyConverter().ConvertFromString("MS UI Gothic");
                text.HorizontalAlignment = HorizontalAlignment.Left;
                text.VerticalAlignment = VerticalAlignment.Center;

                // Canvasのpositionをコントロールのwidthとheightのから計算して求める
                Canvas.SetLeft(text, Canvas.GetLeft(design) + design.Width / 2);
                // Puts the label at the circle's horizontal middle, half a circle height above its
                // top edge; Rotate uses the same offset, while Zoom places labels at the right
                // edge and mid-height instead.
                Canvas.SetTop(text, Canvas.GetTop(design) - design.Height / 2);

                // 色コンボボックスから指定された接続線の色を取得する
                if (0 <= MensekiMapParam.VisualData[i].LineIndex)
                {
                    // A negative LineIndex means no connecting line, and a Line value outside the
                    // two listed cases also leaves line null; no endpoints are set here, since the
                    // first Move, Zoom or Rotate computes them.
                    switch (MensekiMapParam.VisualData[i].Line)
                    {
                        case MensekiConnect.Black_Solid:
                            line = new Line()
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(Colors.Black)
                            };
                            break;
                        case MensekiConnect.Blue_Solid:
                            line = new Line()
                            {
                                StrokeThickness = LINE_STROKE,
                                Stroke = new SolidColorBrush(Colors.Blue)
                            };
                            break;
                        default:
                            break;
                    }
                }
                // _elementsにp番号の配列格納
                _elements.Add(new MensekiElementData()
                {
                    Index = MensekiMapParam.VisualData[i].Index,
                    Data = design,
                    Label = text,
                    Line = line
                });
            }

            // 接続ポイントをキャンバスに表示
            foreach (MensekiElementData data in _elements)
            {
                // Labels and point canvases are appended in data order, but lines are inserted at
                // index 0, so every line is drawn beneath all the points and labels.
                if (null != data.Label)
                {
                    Canvas.Children.Add(data.Label);
                }
                if (null != data.Line)
                {
                    Canvas.Children.Insert(0, data.Line);
                }
                if (null != data.Data)
                {
                    Canvas.Children.Add(data.Data);
                }
            }
            // The earlier view is restored only when an anchor point was found and DoReset is
            // false; otherwise the else branch clears the rotation and just fits the drawing.
            if (0 != PNo && !MensekiMapParam.DoReset)
            {
                // Keeps the zoom from before the rebuild, measured against the last fit, because
                // ZoomExtent changes _zoomScale.
                double zoomScale = _zoomScale;
                _zoomlevel = 0;
                //コンテナにちょうど収まるところまで、ズームアウト
                ZoomExtent();
                // From here on _zoomScale measures zoom against the freshly fitted view.
                _zoomScale = 1;
                // Replays the old relative zoom in one step about the centre: 1.5 gives Zoom In
                // with scale 0.5, and 0.7 gives Zoom Out with scale about 0.3; the scale passed is
                // never 0 here, so Zoom's default does not apply.
                if (zoomScale != 1)
                    Zoom((zoomScale < 1 ? ZoomMode.Out : ZoomMode.In), new Point((double)this.ActualWidth / 2, (double)this.ActualHeight / 2), (zoomScale < 1 ? 1 - zoomScale : zoomScale - 1));

                // The rebuilt shapes start unrotated, so the whole accumulated angle is applied
                // once; the north marker's own angle is not touched here and keeps its last value.
                if (0 != _rotate % 360)
                {
                    north.Visibility = Visibility.Visible;
                    Rotate(_rotate);
                }
                else
                {
                    north.Visibility = Visibility.Hidden;
                }
                // After zooming and rotating, finds the label with the anchor P number and shifts
                // everything by the gap between its old and new position, so that point comes back
                // to where it was on screen.
                foreach (System.Windows.UIElement child in Canvas.Children)
                {
                    int p_no = 0;
                    if (child.GetType() == typeof(TextBlock))
                    {
                        p_no = GetPNoFromControlName((FrameworkElement)child);
                    }

                    if (0 < PNo && p_no == PNo)
                    {
                        Move(X - Canvas.GetLeft(child), Y - Canvas.GetTop(child));
                        break;
                    }
                }
            }
            else
            {
                //コンテナにちょうど収まるところまで、ズームアウト
                _rotate = 0;
                // In the reset branch the accumulated rotation is dropped, and the fit starts
                // again from zoom level 0.
                north.Visibility = Visibility.Hidden;
                _zoomlevel = 0;
                ZoomExtent();
                _zoomScale = 1;
            }
            // Ends any drag in progress so that a following MouseMove cannot shift the new shapes.
            _inDragMove = false;
        }

        // デザインを取得
        private Canvas GetDesign(MensekiVisualData data)
        {
            // Each point becomes a small wrapper Canvas named "p" plus its P number and sized to
            // its shape; callers position the wrapper, not the ellipse inside it.
            Canvas canvas = new Canvas();
            canvas.Name = "p" + data.PNo.ToString();
            // Black is the colour for every design except Circle_Empty_Blue.
            Color circle_color = Colors.Black;
            switch (data.Design)
            {
                case MensekiDesign.Circle_Empty_Black:
                    circle_color = Colors.Black;
                    break;
                case MensekiDesign.Circle_Empty_Blue:
                    circle_color = Colors.Blue;
                    break;
                case MensekiDesign.Empty:
                    break;
                default: break;
            }

            // The two circle designs give a 10x10 ring whose fill is fully transparent rather than
            // null, so WPF hit-testing lets a click anywhere inside the ring reach the Ellipse.
            switch (data.Design)
            {
                case MensekiDesign.Circle_Empty_Black:
                case MensekiDesign.Circle_Empty_Blue:
                    Ellipse elp = new Ellipse
                    {
                        Width = CIRCLE_SIZE,
                        Height = CIRCLE_SIZE,
                        Stroke = new SolidColorBrush(circle_color),
                        StrokeThickness = CIRCLE_STROKE,
                        Fill = new SolidColorBrush(System.Windows.Media.Color.FromScRgb(0x00, 0x00, 0x00, 0x00)),
                        Name = "p" + data.PNo.ToString()
                    };

                    canvas.Children.Add(elp);

                    canvas.Width = CIRCLE_SIZE;
                    canvas.Height = CIRCLE_SIZE;
                    break;
                // Empty makes a 0.1-pixel ellipse, which is nearly invisible but is still a named
                // element that can be clicked, moved and included in ZoomExtent's bounds.
                case MensekiDesign.Empty:
                    Ellipse elp2 = new Ellipse
                    {
                        Width = 0.1,
                        Height = 0.1,
                        Stroke = new SolidColorBrush(circle_color),
                        StrokeThickness = CIRCLE_STROKE,
                        Name = "p" + data.PNo.ToString()
                    };

                    canvas.Children.Add(elp2);

                    canvas.Width = 0.1;
                    canvas.Height = 0.1;
                    break;
                // Any other design returns an empty canvas whose Width and Height are never set.
                default:
                    break;

            }
            return canvas;
        }

        // キャンバスマウスダウン操作
        private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // コントロール無効判定
            if (!EnableControl)
                return;

            // 0 means that no point was hit.
            int PNo = 0;

            // P番号取得
            if (typeof(TextBlock) == e.Source.GetType())
            {
                // Labels and ellipses both carry the "p" plus P-number name, so either one can be
                // clicked to select a point.
                PNo = GetPNoFromControlName((FrameworkElement)e.Source);
            }
            else if (typeof(Ellipse) == e.Source.GetType())
            {
                PNo = GetPNoFromControlName((FrameworkElement)e.Source);
            }
            // Names that do not parse give 0 and skip the command; a hit point runs the command
            // first, and the press then goes on to pan, drag or start a zoom rectangle as usual.
            if (0 < PNo)
            {
                // コマンド実行判定
                if (null != OnMapPointClickedCommand && OnMapPointClickedCommand.CanExecute(PNo))
                {
                    OnMapPointClickedCommand.Execute(PNo);
                }
            }

            Point position = e.GetPosition(Canvas);
            // The start position is stored as it is on the canvas, as later mouse moves store it.
            _diffX = position.X;
            _diffY = position.Y;

            // ズーム機能判定
            if (zoom.IsChecked == true)
            {
                // ズーム範囲オブジェクト生成
                _zoomRect1 = new Rectangle() { StrokeThickness = 1.5, Stroke = Brushes.Black, Width = 0, Height = 0 };
                // Both rectangles start as 0x0 at the press point, and MouseMove grows them; the
                // solid and the dashed outline are drawn over each other.
                Canvas.SetLeft(_zoomRect1, _diffX);
                Canvas.SetTop(_zoomRect1, _diffY);

                // ズーム範囲オブジェクト生成
                _zoomRect2 = new Rectangle()
                {
                    StrokeThickness = 1.5,
                    StrokeDashArray = new DoubleCollection(new double[] { 4, 4 }),
                    Stroke = new SolidColorBrush(Color.FromArgb(255, 0, 128, 128)),
                    Width = 0,
                    Height = 0
                };
                Canvas.SetLeft(_zoomRect2, _diffX);
                Canvas.SetTop(_zoomRect2, _diffY);

                // 範囲オプジェクトを追加
                Canvas.Children.Add(_zoomRect1);
                Canvas.Children.Add(_zoomRect2);
            }
            else
            {
                // パン機能判定
                if (pan.IsChecked == true)
                {
                    // In pan mode a single click recentres the view: everything moves by the
                    // offset from the click to the control's centre, and the method returns before
                    // capturing the mouse.
                    double x1 = position.X;
                    double x2 = this.ActualWidth / 2;
                    double y1 = position.Y;
                    double y2 = this.ActualHeight / 2;

                    // Atanを使う 正規化していない事に注意が必要です
                    double TurnSignal = Math.Atan(((double)x2 - x1) / ((double)y2 - y1));
                    // Since cos(90° - atan(dx/dy)) equals sin(atan(dx/dy)), l and t come out as
                    // |dx| and |dy|, and the sign comes from the comparisons in the Move call:
                    // centre (200,150) and click (260,190) give l 60, t 40 and Move(-60,-40). A
                    // zero dy gives atan of ±infinity, which is ±90° and not NaN; NaN only occurs
                    // when the click is exactly on the centre, where dist is 0 anyway.
                    if (double.IsNaN(TurnSignal))
                    {
                        TurnSignal = 0;
                    }
                    double angle11 = 180 / Math.PI * TurnSignal;
                    // B点のC点からの角度を求める
                    double angle2 = 90 - angle11;

                    // 2点の距離を求める
                    double dist = Math.Sqrt(Math.Pow((double)x2 - x1, 2) + Math.Pow((double)y2 - y1, 2));

                    // 移動量を求める
                    double l = Math.Abs(dist * Math.Cos(angle2 * Math.PI / 180));
                    double t = Math.Abs(dist * Math.Sin(angle2 * Math.PI / 180));

                    Move(x1 > x2 ? -l : l, y1 > y2 ? -t : t);
                    return;
                }
                else
                {
                    // With neither tool selected, a press starts a plain drag, which
                    // Canvas_MouseMove carries out.
                    _inDragMove = true;
                }
            }
            // Capturing keeps MouseMove and MouseUp coming to the canvas while the pointer is
            // outside it, so a drag or zoom rectangle still ends properly.
            Canvas.CaptureMouse();
        }

        // キャンバスマウス移動操作
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // コントロール無効判定
            if (!EnableControl)
                return;

            Point position = e.GetPosition(Canvas);

            // ドラッグ判定
            if (_inDragMove)
            {
                // 差を求める
                double l = position.X - _diffX;
                // This is the change since the last event, not since the press, so each step moves
                // the drawing by only the new amount.
                double t = position.Y - _diffY;

                Move(l, t);

                // 今の位置を取っておく（次回との差を求める為）
                _diffX = position.X;
                _diffY = position.Y;
            }
            // ズーム判定
            if (zoom.IsChecked == true && null != _zoomRect1)
            {
                // Each axis of the rectangle is only updated while the pointer lies inside the
                // control on that axis; outside it, that side keeps its last size.
                if (0 <= position.X && this.ActualWidth >= position.X)
                {
                    // Keeps Width non-negative by moving the left edge to the pointer when it is
                    // left of the start: start 100 and pointer 70 give left 70 and width 30.
                    if (position.X < _diffX)
                    {
                        _zoomRect1.Width = _diffX - position.X;
                        _zoomRect2.Width = _diffX - position.X;
                        Canvas.SetLeft(_zoomRect1, position.X);
                        Canvas.SetLeft(_zoomRect2, position.X);
                    }
                    else
                    {
                        _zoomRect1.Width = position.X - _diffX;
                        _zoomRect2.Width = position.X - _diffX;
                        Canvas.SetLeft(_zoomRect1, _diffX);
                        Canvas.SetLeft(_zoomRect2, _diffX);
                    }
                }
                if (0 <= position.Y && this.ActualHeight >= position.Y)
                {
                    // Same normalisation vertically, so the top edge follows the pointer when it
                    // is above the start.
                    if (position.Y < _diffY)
                    {
                        _zoomRect1.Height = _diffY - position.Y;
                        _zoomRect2.Height = _diffY - position.Y;
                        Canvas.SetTop(_zoomRect1, position.Y);
                        Canvas.SetTop(_zoomRect2, position.Y);
                    }
                    else
                    {
                        _zoomRect1.Height = position.Y - _diffY;
                        _zoomRect2.Height = position.Y - _diffY;
                        Canvas.SetTop(_zoomRect1, _diffY);
                        Canvas.SetTop(_zoomRect2, _diffY);
                    }
                }
            }
        }

        // キャンバスマウスアップ操作
        private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // コントロール無効判定
            if (!EnableControl)
                return;

            // Ends any drag.
            _inDragMove = false;
            if (null != _zoomRect1)
            {
                // ZoomTo reads the rectangle's final size and position before it is taken off the
                // canvas; unchecking zoom then runs Zoom_Unchecked, so the zoom tool acts once per
                // selection.
                ZoomTo();
                Canvas.Children.Remove(_zoomRect1);
                Canvas.Children.Remove(_zoomRect2);
                _zoomRect1 = null;
                _zoomRect2 = null;
                zoom.IsChecked = false;
            }

            // Releases the capture taken in Canvas_MouseDown; after a pan click no capture was
            // taken, and the release then has nothing to release.
            Canvas.ReleaseMouseCapture();
        }

        // キャンバスマウスホイール操作
        private void Canvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // コントロール無効判定
            if (!EnableControl)
                return;

            // Each wheel event is one Zoom step about the pointer, using Zoom's default scale, and
            // no step is taken past the ±100 level limits.
            if ((_zoomlevel == MIN_ZOOM && e.Delta < 0) || (_zoomlevel == MAX_ZOOM && e.Delta > 0))
            {
                return;
            }
            Zoom(e.Delta > 0 ? ZoomMode.In : ZoomMode.Out, e.GetPosition(Canvas));
        }

        // ユーザコントロール 画面表示状態変更イベント処理
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Both tool toggles are cleared whenever visibility changes; clearing a checked zoom
            // toggle also re-enables the other buttons through Zoom_Unchecked.
            pan.IsChecked = false;
            zoom.IsChecked = false;
        }

        // ユーザコントロール サイズ変更イベント処理
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Rebuilds only when the last build was put off because the size was 0; after a
            // completed build, size changes do nothing here.
            if (!_isInitialize)
            {
                InternalUpdateVisualData();
            }
        }

        // ズームボタンクリックイベント処理
        private void Zoomin_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MAX_ZOOM)
            {
                return;
            }
            // Zooms about the control's centre, using Zoom's default in step of 0.5.
            Zoom(ZoomMode.In, new Point(this.ActualWidth / 2, this.ActualHeight / 2));
        }

        // ズームアウトボタンクリックイベント処理
        private void Zoomout_Click(object sender, RoutedEventArgs e)
        {
            if (_zoomlevel == MIN_ZOOM)
            {
                return;
            }
            // Default out step is 0.3, so one button zoom-in followed by one zoom-out leaves 1.5 ×
            // 0.7 = 1.05, not the starting scale.
            Zoom(ZoomMode.Out, new Point(this.ActualWidth / 2, this.ActualHeight / 2));
        }

        // パンボタンチェックイベント処理
        private void Pan_Checked(object sender, RoutedEventArgs e)
        {
            // Pan and zoom exclude each other: checking one clears the other.
            zoom.IsChecked = false;
        }

        // ズームボタンチェックイベント処理
        private void Zoom_Checked(object sender, RoutedEventArgs e)
        {
            // While the zoom tool is armed, every other tool button is disabled until the toggle
            // is cleared after the next MouseUp or a visibility change.
            pan.IsChecked = false;
            zoomin.IsEnabled = false;
            zoomout.IsEnabled = false;
            pan.IsEnabled = false;
            rotate.IsEnabled = false;
            rrotate.IsEnabled = false;
        }

        // ズームボタンチェック解除イベント処理
        private void Zoom_Unchecked(object sender, RoutedEventArgs e)
        {
            zoomin.IsEnabled = true;
            zoomout.IsEnabled = true;
            pan.IsEnabled = true;
            rotate.IsEnabled = true;
            rrotate.IsEnabled = true;
        }

        // 反時計回りと時計回り切り替え処理
        private void Rotate_Click(object sender, RoutedEventArgs e)
        {
            // _rotate keeps the total turn in degrees; the north marker shows only when the total
            // is not a multiple of 360 (C# gives -360 % 360 == 0), and it is given -_rotate
            // because a RotateTransform turns clockwise for positive angles, so it turns the same
            // way as the points.
            _rotate -= RotateAngle;
            north.Visibility = _rotate % 360 == 0 ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(-RotateAngle);
        }

        // 時計回りと反時計回り切り替え処理
        private void Rrotate_Click(object sender, RoutedEventArgs e)
        {
            // Rotate with a positive angle turns points counterclockwise on screen, so each press
            // of this button turns the drawing counterclockwise by RotateAngle.
            _rotate += RotateAngle;
            north.Visibility = _rotate % 360 == 0 ? Visibility.Hidden : Visibility.Visible;
            northrotate.Angle = -_rotate;
            Rotate(RotateAngle);
        }

        // 移動
        private void Move(double l, double t)
        {
            // i follows the position in _elements, which matches the same index in VisualData, so
            // LineIndex is read for the current element.
            int i = 0;
            foreach (MensekiElementData data in _elements)
            {
                Canvas.SetLeft(data.Data, Canvas.GetLeft(data.Data) + l);
                Canvas.SetTop(data.Data, Canvas.GetTop(data.Data) + t);
                Canvas.SetLeft(data.Label, Canvas.GetLeft(data.Label) + l);
                Canvas.SetTop(data.Label, Canvas.GetTop(data.Label) + t);

                // Lines are not placed with Canvas.Left/Top; their X1/Y1/X2/Y2 are absolute, so
                // they are recomputed from the centres of the two point canvases instead of being
                // offset.
                if (null != data.Line)
                {
                    data.Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Width / 2;
                    data.Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Height / 2;
                    data.Line.X2 = Canvas.GetLeft(data.Data) + data.Data.Width / 2;
                    data.Line.Y2 = Canvas.GetTop(data.Data) + data.Data.Height / 2;
                }
                i++;
            }
        }

        // 各オブジェクトをズーム処理
        private void Zoom(ZoomMode mode, Point center, double scale = 0)
        {
            // Each point's top-left is pushed away from (In) or pulled toward (Out) the centre by
            // scale times its distance; point sizes stay the same, so only the spacing changes.
            int i = 0;
            foreach (MensekiElementData data in _elements)
            {
                double dtaPosX = Canvas.GetLeft(data.Data);
                double centerX = center.X;
                double dtaPosY = Canvas.GetTop(data.Data);
                double centerY = center.Y;

                // Atanを使う 正規化していない事に注意が必要です
                double turnSignal = Math.Atan(((double)centerX - dtaPosX) / ((double)centerY - dtaPosY));
                // As in panning, l and t come out as |dx|·scale and |dy|·scale; NaN occurs only
                // when the point is exactly at the centre, where dist is 0.
                if (double.IsNaN(turnSignal))
                {
                    turnSignal = 0;
                }
                double angle11 = 180 / Math.PI * turnSignal;
                // B点のC点からの角度を求める
                double angle2 = 90 - angle11;

                // 2点の距離を求める
                double dist = Math.Sqrt(Math.Pow((double)centerX - dtaPosX, 2) + Math.Pow((double)centerY - dtaPosY, 2));

                if (0 == scale)
                {
                    // scale is a parameter, so the default is filled in on the first point and
                    // then kept for the rest: 0.5 for In and 0.3 for Out.
                    scale = mode == ZoomMode.In ? 0.5 : 0.3;
                }

                // 移動量を求める
                double l = Math.Abs(dist * scale * Math.Cos(angle2 * Math.PI / 180));
                double t = Math.Abs(dist * scale * Math.Sin(angle2 * Math.PI / 180));

                double resultX = 0;
                double resultY = 0;
                // Example: centre (200,150), point (260,190) and scale 0.5 In give (290,210); Out
                // with 0.3 gives (242,178).
                if (ZoomMode.Out == mode)
                {
                    if (dtaPosX > centerX) resultX = dtaPosX - l; else resultX = dtaPosX + l;
                    if (dtaPosY > centerY) resultY = dtaPosY - t; else resultY = dtaPosY + t;
                }
                else
                {
                    if (dtaPosX > centerX) resultX = dtaPosX + l; else resultX = dtaPosX - l;
                    if (dtaPosY > centerY) resultY = dtaPosY + t; else resultY = dtaPosY - t;
                }

                Canvas.SetLeft(data.Data, resultX);
                Canvas.SetTop(data.Data, resultY);
                // Labels are placed again at the right edge and mid-height of their point, instead
                // of being shifted with it.
                Canvas.SetLeft(data.Label, Canvas.GetLeft(data.Data) + data.Data.Width);
                Canvas.SetTop(data.Label, Canvas.GetTop(data.Data) + data.Data.Height / 2);

                if (null != data.Line)
                {
                    data.Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Width / 2;
                    data.Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Height / 2;
                    data.Line.X2 = Canvas.GetLeft(data.Data) + data.Data.Width / 2;
                    data.Line.Y2 = Canvas.GetTop(data.Data) + data.Data.Height / 2;
                }
                i++;
            }

            // _zoomlevel counts steps whatever their size; _zoomScale is measured from the last
            // fit, while _zoomScaleOrigin starts at 1 in ZoomExtent and so gives the total
            // magnification over the base layout made at BIAS_SCALE.
            _zoomlevel += mode == ZoomMode.In ? 1 : -1;
            _zoomScale *= (mode == ZoomMode.In ? 1 + scale : 1 - scale);
            _zoomScaleOrigin *= (mode == ZoomMode.In ? 1 + scale : 1 - scale);

            // スケールバーの描画
            if (this.EnableScaleBar && 0 < _elements.Count)
            {
                // barV is one third of the canvas height in pixels, and distance1 is the
                // coordinate distance those pixels cover: height 600, so barV 200, and
                // _zoomScaleOrigin 2 give 200 / 2 / 0.05 = 2000.
                double barV = (this.Canvas.ActualHeight / 3);
                double distance1 = barV / _zoomScaleOrigin / MensekiMapControl.BIAS_SCALE;
                // The threshold table rounds distance1 to a tidy value that can be larger than it:
                // 2000 becomes 2500.
                double distance2 = distance1;
                //  最大 [km]
                //  最小 [m] / 100
                if (3000 < distance2) distance2 = 5000;
                else if (1500 < distance2) distance2 = 2500;
                else if (600 < distance2) distance2 = 1000;
                else if (300 < distance2) distance2 = 500;
                else if (100 < distance2) distance2 = 200;
                else if (50 < distance2) distance2 = 100;
                else if (20 < distance2) distance2 = 50;
                else if (10 < distance2) distance2 = 20;
                else if (5 < distance2) distance2 = 10;
                else if (3 < distance2) distance2 = 5;
                else if (1 < distance2) distance2 = 2;
                else if (0.5 < distance2) distance2 = 1;
                else if (0.3 < distance2) distance2 = 0.5;
                else if (0.1 < distance2) distance2 = 0.2;
                else if (0.05 < distance2) distance2 = 0.1;
                else if (0.03 < distance2) distance2 = 0.05;
                else if (0.02 < distance2) distance2 = 0.02;
                else distance2 = 0.01;

                // The bar is drawn in proportion to the tidy value: 200 × 2500 / 2000 = 250
                // pixels.
                double barY = barV * distance2 / distance1;

                // The bar runs down from ScaleBar.Y1; if its end would reach the label area at the
                // bottom, the whole scale display is hidden and not shortened.
                if ((barY + this.ScaleBar.Y1) < (this.Canvas.ActualHeight - ScaleLabel.ActualHeight))
                {
                    this.ScaleBar.Y2 = barY + this.ScaleBar.Y1;
                    String labelText = String.Empty;
                    // The label reads distance2 as metres: 2500 shows as "2.5km", 5 as "5m" and
                    // 0.05 as "5cm".
                    if (1000 <= distance2)
                    {
                        labelText = (distance2 / 1000).ToString() + "km";
                    }
                    else if (1 <= distance2)
                    {
                        labelText = distance2.ToString() + "m";
                    }
                    else
                    {
                        labelText = (distance2 * 100).ToString() + "cm";

                    }
                    this.ScaleLabel.Content = labelText;
                    this.ScaleCanvas.Visibility = Visibility.Visible;
                }
                else
                {
                    this.ScaleCanvas.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                this.ScaleCanvas.Visibility = Visibility.Hidden;
            }
        }

        // ズーム処理
        private void ZoomTo()
        {
            // A click with no drag leaves a 0x0 rectangle, and nothing is zoomed.
            if (0 == _zoomRect1.Width && 0 == _zoomRect1.Height)
            {
                return;
            }
            double left = Canvas.GetLeft(_zoomRect1);
            double right = left + _zoomRect1.Width;
            double top = Canvas.GetTop(_zoomRect1);
            double bottom = top + _zoomRect1.Height;

            // ズーム範囲の中央を求める
            double x2 = right - (right - left) / 2;
            // The centre of the rectangle; the next steps shift the drawing so that this point
            // lands on the control's centre.
            double y2 = bottom - (bottom - top) / 2;

            // コンテナの中央
            double x1 = this.ActualWidth / 2;
            double y1 = this.ActualHeight / 2;

            // Atanを使う 正規化していない事に注意が必要です
            double TurnSignal = Math.Atan(((double)x1 - x2) / ((double)y1 - y2));
            if (double.IsNaN(TurnSignal))
            {
                TurnSignal = 0;
            }
            double angle11 = 180 / Math.PI * TurnSignal;
            // B点のC点からの角度を求める
            double angle2 = 90 - angle11;

            // 2点の距離を求める
            double dist = Math.Sqrt(Math.Pow((double)x1 - x2, 2) + Math.Pow((double)y1 - y2, 2));

            // 移動量を求める
            double l = Math.Abs(dist * Math.Cos(angle2 * Math.PI / 180));
            // As in panning, l and t equal the absolute x and y offsets between the two centres.
            double t = Math.Abs(dist * Math.Sin(angle2 * Math.PI / 180));

            // ズーム範囲の移動を求める
            Move(x2 > x1 ? -l : l, y2 > y1 ? -t : t);

            // The rectangles are not in _elements, so Move does not shift them, and they are
            // recentred here by hand.
            Canvas.SetLeft(_zoomRect1, (this.ActualWidth - _zoomRect1.Width) / 2);
            Canvas.SetLeft(_zoomRect2, (this.ActualWidth - _zoomRect2.Width) / 2);
            Canvas.SetTop(_zoomRect1, (this.ActualHeight - _zoomRect1.Height) / 2);
            Canvas.SetTop(_zoomRect2, (this.ActualHeight - _zoomRect2.Height) / 2);

            // The rectangles are not in _elements, so Zoom does not scale them. Instead each step
            // widens them by 10% of their size, shifting the top-left corner by 5% so they stay centred. When the
            // rectangle no longer fits strictly inside the control, zooming stops.
            while (_zoomlevel != MAX_ZOOM)
            {
                // ズーム範囲を少し大きくする（外枠に線がちゃんと付く様にする）
                left = Canvas.GetLeft(_zoomRect1);
                right = left + _zoomRect1.Width;
                top = Canvas.GetTop(_zoomRect1);
                bottom = top + _zoomRect1.Height;

                // 範囲オプジェクトが完全に収まっているか判定
                if (left > 0 && right < this.ActualWidth && top > 0 && bottom < this.ActualHeight)
                {
                    Canvas.SetLeft(_zoomRect1, left - (_zoomRect1.Width * 0.1) / 2);
                    Canvas.SetTop(_zoomRect1, top - (_zoomRect1.Height * 0.1) / 2);
                    Canvas.SetLeft(_zoomRect2, left - (_zoomRect2.Width * 0.1) / 2);
                    Canvas.SetTop(_zoomRect2, top - (_zoomRect2.Height * 0.1) / 2);

                    // The 10% growth equals Zoom's factor of 1 + 0.1, so the rectangle keeps
                    // framing the same content as it is enlarged.
                    _zoomRect1.Width += _zoomRect1.Width * 0.1;
                    _zoomRect1.Height += _zoomRect1.Height * 0.1;
                    _zoomRect2.Width += _zoomRect2.Width * 0.1;
                    _zoomRect2.Height += _zoomRect2.Height * 0.1;

                    // ズーム（イン）
                    Zoom(ZoomMode.In, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
                }
                else
                {
                    // Stops at the first step where the enlarged rectangle touches or crosses an
                    // edge; each Zoom call raises _zoomlevel, so the loop also ends at MAX_ZOOM at
                    // the latest.
                    return;
                }
            }
            return;
        }

        // ズーム最大化処理
        // （コンテナの枠にちょうど収まるか、ズームアウト最大値まで）
        private void ZoomExtent()
        {
            // Callers set _zoomlevel to 0 first, so the first loop always makes 100 steps of ×1.1
            // and the drawing becomes far larger than the control; the second loop then steps out
            // by ×0.9, one step per pass, until the drawing fits.
            _zoomScaleOrigin = 1;
            // ズーム（イン）する
            while (_zoomlevel != MAX_ZOOM)
            {
                // ズーム（イン）
                Zoom(ZoomMode.In, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
            }

            while (true)
            {
                // ズーム範囲の大きさを求める
                double left = double.NaN;
                double right = double.NaN;
                double top = double.NaN;
                double bottom = double.NaN;

                // Finds the bounding box of the visible point canvases; NaN marks a box that has
                // not been started, and the first visible point starts it.
                foreach (MensekiElementData data in _elements)
                {
                    // 外枠に収まっているかチェックするのは、要素が閉じた場合ではないので、非表示の場合Skip
                    if (Visibility.Visible != data.Data.Visibility)
                    {
                        // Hidden points do not count toward the box.
                        continue;
                    }

                    double dtaPosX = Canvas.GetLeft(data.Data);
                    double dtaPosY = Canvas.GetTop(data.Data);
                    double dtaRight = dtaPosX + data.Data.Width;
                    double dtaBottom = dtaPosY + data.Data.Height;
                    if (double.IsNaN(left) || double.IsNaN(right) || double.IsNaN(top) || double.IsNaN(bottom))
                    {
                        left = dtaPosX;
                        right = dtaRight;
                        top = dtaPosY;
                        bottom = dtaBottom;
                    }
                    else
                    {
                        if (dtaPosX < left)
                        {
                            left = dtaPosX;
                        }
                        if (dtaRight > right)
                        {
                            right = dtaRight;
                        }
                        if (dtaPosY < top)
                        {
                            top = dtaPosY;
                        }
                        if (dtaBottom > bottom)
                        {
                            bottom = dtaBottom;
                        }
                    }
                }

                // 範囲要素の中央を求める
                double x2 = right - (right - left) / 2;
                double y2 = bottom - (bottom - top) / 2;

                // コンテナの中央
                double x1 = this.ActualWidth / 2;
                double y1 = this.ActualHeight / 2;

                // Atanを使う 正規化していない事に注意が必要です
                double TurnSignal = Math.Atan(((double)x1 - x2) / ((double)y1 - y2));
                if (double.IsNaN(TurnSignal))
                {
                    TurnSignal = 0;
                }
                double angle11 = 180 / Math.PI * TurnSignal;
                // B点のC点からの角度を求める
                double angle2 = 90 - angle11;

                // 2点の距離を求める
                double dist = Math.Sqrt(Math.Pow((double)x1 - x2, 2) + Math.Pow((double)y1 - y2, 2));

                // 移動量を求める
                double l = Math.Abs(dist * Math.Cos(angle2 * Math.PI / 180));
                // Recentres the bounding box on the control's centre on each pass, so the fit test
                // is not thrown off by the drawing drifting to one side.
                double t = Math.Abs(dist * Math.Sin(angle2 * Math.PI / 180));

                // 範囲要素の移動を求める
                Move(x2 > x1 ? -l : l, y2 > y1 ? -t : t);

                // 範囲要素がコンテナ囲む外枠に収まっているか判定
                if (left >= 0 && right <= this.ActualWidth && top >= 0 && bottom <= this.ActualHeight)
                {
                    // Stops as soon as the box lies within the control, edges included, or when
                    // the zoom level reaches MIN_ZOOM.
                    break;
                }
                else
                {
                    // 収まっていない場合、コンテナに要素が囲まれるまでズームアウトする
                    if (_zoomlevel == MIN_ZOOM)
                    {
                        // ズームレベルがMIN_ZOOMの場合は、ズームアウトしない
                        break;
                    }
                    // ズーム（アウト）
                    Zoom(ZoomMode.Out, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
                }

            }

            // コンテナの外枠に囲まれる最適な大きさで要素が収まった場合、さらに、ズーム（アウト）を実行する
            if (_zoomlevel != MIN_ZOOM)
            {
                // One more ×0.9 step leaves a margin around the fitted drawing; note that 1.1 ×
                // 0.9 = 0.99, so in and out steps do not cancel exactly.
                Zoom(ZoomMode.Out, new Point(this.ActualWidth / 2, this.ActualHeight / 2), 0.1);
            }
        }

        // 回転処理
        private void Rotate(Int32 angle)
        {
            // Turns each point's top-left about the control's centre by the given degrees; with
            // screen Y pointing down, a positive angle turns points counterclockwise: at 90°, a
            // point 60 px right of the centre (200,150) moves to (200,90). Only positions change,
            // so circles and text stay upright.
            int i = 0;
            foreach (MensekiElementData data in _elements)
            {
                double costheta = Math.Cos(angle * Math.PI / 180);
                double sintheta = Math.Sin(angle * Math.PI / 180);

                double reX = Canvas.GetLeft(data.Data) - this.ActualWidth / 2;
                double reY = Canvas.GetTop(data.Data) - this.ActualHeight / 2;

                double reRx = this.ActualWidth / 2 + reX * costheta + reY * sintheta;
                double reRy = this.ActualHeight / 2 - reX * sintheta + reY * costheta;

                Canvas.SetLeft(data.Data, reRx);
                Canvas.SetTop(data.Data, reRy);
                // Labels go back to the same upper-right offset that the build uses.
                Canvas.SetLeft(data.Label, Canvas.GetLeft(data.Data) + data.Data.Width / 2);
                Canvas.SetTop(data.Label, Canvas.GetTop(data.Data) - data.Data.Height / 2);

                if (null != data.Line)
                {
                    data.Line.X1 = Canvas.GetLeft(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Width / 2;
                    data.Line.Y1 = Canvas.GetTop(_elements[VisualData[i].LineIndex].Data) + _elements[VisualData[i].LineIndex].Data.Height / 2;
                    data.Line.X2 = Canvas.GetLeft(data.Data) + data.Data.Width / 2;
                    data.Line.Y2 = Canvas.GetTop(data.Data) + data.Data.Height / 2;
                }
                i++;
            }
        }

        // P番号の取得
        private int GetPNoFromControlName(FrameworkElement elem)
        {
            // Drops the first character, the "p" prefix, and parses the rest; names that do not
            // parse return 0, which every caller treats as no point.
            string element_Name = elem.Name.Substring(1);
            int PNo;
            if (int.TryParse(element_Name, out PNo))
            {
                return PNo;
            }
            return 0;
        }

        /// <summary>
        /// Holds the WPF objects made for one data item: Data is the point's wrapper canvas, Label
        /// its TextBlock, and Line the optional connector, which is null when the item has no line.
        /// </summary>
        private class MensekiElementData
        {
            public int Index { get; set; }
            public Canvas Data { get; set; }
            public TextBlock Label { get; set; }
            public Line Line { get; set; }
        }

        /// <summary>
        /// Direction for Zoom: In moves points away from the zoom centre, and Out moves them toward
        /// it.
        /// </summary>
        private enum ZoomMode
        {
            In,
            Out,
        }
    }
}
