/*
 * Projects angle-based plot data onto a captured image: each Avd goes through
 * ImageContainer.AnglesToPixel to a normalized 0–1 position, which is scaled by the inherited
 * capture width and height. Replacing ImageContainer runs InternalUpdateImageContainer, which
 * clears the children and, if visible, calls DrawPoints and then DrawArea. Changes to PlotList or
 * IsValidFrame go only to the UpdatePlot hook. SelectDrawPlots decides the mode. An empty result
 * gives markers only. A valid frame with a non-empty result gives a filled polygon without
 * markers. An invalid frame with a non-empty result gives markers plus an outlined polygon, and
 * the polygon appears only if some vertex lands on the image.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using Melvovex.Calc;
using ProjectSally.Ssi;
using Color = System.Windows.Media.Color;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace ProjectSally.Controls
{
    /// <summary>
    /// Draws the angle points in PlotList over the captured image, either as point markers or as a
    /// polygon area through the points chosen by SelectDrawPlots.
    /// </summary>
    public abstract class IFrameCanvas : IPlotCanvas
    {

        #region DependencyProperty

        /// <summary>
        /// The callback fires only when the property gets a different list instance; adding to or
        /// removing from the current list raises nothing here.
        /// </summary>
        public static readonly DependencyProperty PlotListProperty =
            DependencyProperty.Register
            (
                nameof(PlotList),
                typeof(IEnumerable<Avd>),
                typeof(IFrameCanvas),
                new PropertyMetadata(null, PlotListChanged)
            );

        /// <summary>
        /// Of the three properties, only this one leads straight to clearing and redrawing the
        /// children.
        /// </summary>
        public static readonly DependencyProperty ImageContainerProperty =
            DependencyProperty.Register
            (
                nameof(ImageContainer),
                typeof(ImageContainer),
                typeof(IFrameCanvas),
                new PropertyMetadata(null, ImageContainerPropertyChangedCallback)
            );

        /// <summary>
        /// Defaults to false, so until it is set, markers are drawn and any area is shown as an
        /// outline rather than a fill.
        /// </summary>
        public static readonly DependencyProperty IsValidFrameProperty =
            DependencyProperty.Register
            (
                nameof(IsValidFrame),
                typeof(bool),
                typeof(IFrameCanvas),
                new PropertyMetadata(false, IsValidFramePropertyChangedCallback)
            );

        #endregion

        public IEnumerable<Avd> PlotList
        {
            get => (IEnumerable<Avd>)GetValue(PlotListProperty);
            set => SetValue(PlotListProperty, value);
        }

        public ImageContainer ImageContainer
        {
            get => (ImageContainer)GetValue(ImageContainerProperty);
            set => SetValue(ImageContainerProperty, value);
        }

        public bool IsValidFrame
        {
            get => (bool)GetValue(IsValidFrameProperty);
            set => SetValue(IsValidFrameProperty, value);
        }

        /// <summary>
        /// The clip is built once, from the capture size as it stands when this constructor runs.
        /// </summary>
        public IFrameCanvas()
        {
            // Clips drawing to the capture image, so edge-clamped polygon vertices and markers
            // never spill outside it.
            Clip = new RectangleGeometry(new Rect(0, 0, _captureImageWidth, _captureImageHeight));
        }

        private static void IsValidFramePropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // The as-cast with a null check makes a callback for any other kind of
            // DependencyObject do nothing.
            var frameCanvas = d as IFrameCanvas;
            if (frameCanvas == null) return;
            frameCanvas.UpdatePlot();
        }

        private static void ImageContainerPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var frameCanvas = d as IFrameCanvas;
            if (frameCanvas == null) return;
            frameCanvas.InternalUpdateImageContainer();
        }

        private static void PlotListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var frameCanvas = d as IFrameCanvas;
            if (frameCanvas == null) return;
            frameCanvas.UpdatePlot();
        }

        /// <summary>
        /// Adds one square marker per plot whose projection lands inside the image, but only when
        /// the frame is invalid or no area plots are selected. Unlike DrawArea, the snapshot passed
        /// to SelectDrawPlots holds the same Avd objects that PlotList holds.
        /// </summary>
        protected void DrawPoints()
        {
            Avd[] arrayedPlotList;
            // Locks on the list instance and takes a snapshot, so drawing works on a stable copy.
            // PlotList must be non-null here.
            lock (PlotList)
            {
                arrayedPlotList = PlotList.ToArray();
            }

            // フレームとして無効な場合は領域表示ではなく点表示にする
            if (!IsValidFrame || SelectDrawPlots(arrayedPlotList).Count == 0)
            {
                foreach (var v in arrayedPlotList)
                {
                    // AnglesToPixel yields normalized 0–1 coordinates, with NaN for angles outside
                    // the image.
                    Point3D point = ImageContainer.AnglesToPixel(v);

                    // 正規化フレームから実寸サイズに変換
                    point.X *= _captureImageWidth;
                    point.Y *= _captureImageHeight;

                    // Scaling keeps NaN as NaN, so the test still works after the multiplication;
                    // here a single NaN coordinate is enough to drop the point, whereas DrawArea
                    // drops only points with both coordinates NaN.
                    if (double.IsNaN(point.X) || double.IsNaN(point.Y)) continue;

                    var vertex = new Rectangle
                    {
                        Fill = _fullBrush,
                        Stroke = _fullBrush,
                        Width = RecSize,
                        Height = RecSize
                    };
                    Children.Add(vertex);
                    SetLeft(vertex, point.X - HalfSize);
                    SetTop(vertex, point.Y - HalfSize);
                }
            }
        }

        /// <summary>
        /// Builds one closed Path from the selected plots in four steps. It densifies each segment
        /// in angle space, projects the points to normalized pixels, clamps off-image vertices to
        /// the border and writes path markup scaled to the capture size.
        /// </summary>
        protected virtual void DrawArea()
        {
            Avd[] arrayedPlotList;
            lock (PlotList)
            {
                // Copies each Avd so that wrap shifts and interpolation never touch the caller's
                // objects.
                arrayedPlotList = PlotList.Select(x => new Avd(x.Ha, x.Va, x.Sd)).ToArray();
            }
            // This list is edited in place: interpolated points are inserted into it, and its
            // leading off-image entries are later removed so that it stays index-aligned with
            // point3Ds.
            var calculableValPlots = SelectDrawPlots(arrayedPlotList);

            // The angles at the image centre decide which edge an off-image point is pushed to.
            Spherical3DPoint imageCenterAngle = ImageContainer.PixelToAngles(0.5, 0.5);

            // 始点と終点の間を角度0.03毎に分割してPolygonを描画時に滑らかにできるようにする
            for (int i = 1; i < calculableValPlots.Count; i++)
            {
                // 現在始点
                var beginPlot = calculableValPlots[i - 1];

                // 現在終点
                var endPlot = calculableValPlots[i];

                // 横軸が +πを跨っている場合はendPlotだけ画面外に切り替える
                if (beginPlot.Ha - endPlot.Ha > Math.PI)
                {
                    // The shift lives only in the local endPlot, and the list keeps the original
                    // angle. Only the interpolated points use the shifted value. For example,
                    // begin 6.2 and end 0.1 differ by 6.1, so end becomes about 6.38, and the new
                    // points run across the wrap instead of back around the circle.
                    endPlot = new Avd(endPlot.Ha + Math.PI * 2, endPlot.Va, endPlot.Sd);
                }

                // 横軸が -πを跨っている場合はbeginPlotだけ画面外に切り替える
                if (beginPlot.Ha - endPlot.Ha < -Math.PI)
                {
                    // Mirror case: begin 0.1 and end 6.2 differ by -6.1, so begin becomes about
                    // 6.38.
                    beginPlot = new Avd(beginPlot.Ha + Math.PI * 2, beginPlot.Va, beginPlot.Sd);
                }

                // 始点終点の角度差
                var length = Math.Abs(beginPlot.Ha - endPlot.Ha) + Math.Abs(beginPlot.Va - endPlot.Va);
                // The distance is a sum of the horizontal and vertical angle differences; segments
                // of 0.03 or less get no intermediate points.
                if (!(length > 0.03)) continue;

                // 0.03刻みの最小分割数
                var minLength = (int)Math.Ceiling(length / 0.03);

                // 次のポリゴン追加
                for (int j = 1; j < minLength; j++)
                {
                    // 現在始点と現在終点から新しい補間された中間点を作成
                    var ha = (beginPlot.Ha * j + endPlot.Ha * (minLength - j)) / minLength;
                    // Weight j goes to the begin point, so j = 1 lies nearest the end. Every point
                    // is inserted at index i, which puts later ones in front and leaves the run
                    // ordered from begin to end. For example, length 0.1 gives minLength 4 and
                    // points one quarter, half and three quarters of the way. The outer loop then
                    // reaches these inserted points, whose spacing is at most 0.03, and skips
                    // them. Because the check is written as a negation, a NaN length is skipped
                    // too.
                    var va = (beginPlot.Va * j + endPlot.Va * (minLength - j)) / minLength;
                    // Sd is blended with the same weights, so each inserted point also carries an
                    // interpolated distance.
                    var sd = (beginPlot.Sd * j + endPlot.Sd * (minLength - j)) / minLength;

                    // 現在終点の前に次のポリゴンの点として挿入
                    calculableValPlots.Insert(i, new Avd(ha, va, sd));
                }
            }

            // 画素座標に射影し、先頭の画面外の点を読み飛ばす
            var point3Ds = calculableValPlots.Select(a => ImageContainer.AnglesToPixel(a))
                .SkipWhile(x => double.IsNaN(x.X) && double.IsNaN(x.Y)).ToArray();
            // SkipWhile removes only a prefix, so dropping the same count from the front keeps
            // calculableValPlots[i] and point3Ds[i] describing the same point, which the clamping
            // below relies on.
            calculableValPlots.RemoveRange(0, calculableValPlots.Count - point3Ds.Length);

            // Path描画用のデータ生成
            StringBuilder strData = new StringBuilder("F0");

            // 分割したポリゴン群をPathにしていく
            for (int i = 1; i < point3Ds.Length; i++)
            {
                // Only a point with both coordinates NaN is left out; a point with just one NaN
                // coordinate is kept and clamped on that axis.
                if (double.IsNaN(point3Ds[i].X) && double.IsNaN(point3Ds[i].Y))
                {
                    // 外判定の点は描画しない
                }
                else
                {
                    // 最初の点は特別扱い
                    if (strData.Length == 2)
                    {
                        // An off-image start point is clamped to edge 0 or 1 on the side where its
                        // angle lies relative to the image centre. The first branch handles a
                        // point and the centre that lie on opposite halves of the 0–2π circle.
                        if (double.IsNaN(point3Ds[i - 1].X))
                        {
                            // Examples for this branch: with the centre at 6.0 and the point at
                            // 0.2, the point lies just past the wrap, is smaller than the centre
                            // and goes to edge 1; with the centre at 0.5 and the point at 6.0 it
                            // goes to edge 0.
                            if (
                                    ((
                                        calculableValPlots[i - 1].Ha < Math.PI && calculableValPlots[i - 1].Ha > 0 &&
                                        imageCenterAngle.HorizontalAngle > Math.PI && imageCenterAngle.HorizontalAngle < Math.PI * 2
                                    ) ||
                                    (
                                        calculableValPlots[i - 1].Ha > Math.PI && calculableValPlots[i - 1].Ha < Math.PI * 2 &&
                                        imageCenterAngle.HorizontalAngle < Math.PI && imageCenterAngle.HorizontalAngle > 0
                                    ))
                                )
                            {
                                point3Ds[i - 1].X =
                                    calculableValPlots[i - 1].Ha > imageCenterAngle.HorizontalAngle &&
                                    calculableValPlots[i - 1].Ha < Math.PI * 2
                                    ? 0
                                    : 1;
                            }
                            else
                            {
                                // Within the same half, a smaller horizontal angle than the centre
                                // maps to the left edge 0, for example a point at 0.8 with the
                                // centre at 1.0. Angles of exactly 0, π or 2π fail the strict
                                // range tests above and are also decided here.
                                point3Ds[i - 1].X =
                                    calculableValPlots[i - 1].Ha < imageCenterAngle.HorizontalAngle ? 0 : 1;
                            }
                        }

                        // The vertical axis uses the same test with Va and the centre's
                        // VerticalAngle, a smaller angle mapping to the top edge 0.
                        if (double.IsNaN(point3Ds[i - 1].Y))
                        {
                            if (
                                    ((
                                        calculableValPlots[i - 1].Va < Math.PI && calculableValPlots[i - 1].Va > 0 &&
                                        imageCenterAngle.VerticalAngle > Math.PI && imageCenterAngle.VerticalAngle < Math.PI * 2
                                    ) ||
                                    (
                                        calculableValPlots[i - 1].Va > Math.PI && calculableValPlots[i - 1].Va < Math.PI * 2 &&
                                        imageCenterAngle.VerticalAngle < Math.PI && imageCenterAngle.VerticalAngle > 0
                                    ))
                                )
                            {
                                point3Ds[i - 1].Y =
                                    calculableValPlots[i - 1].Va > imageCenterAngle.VerticalAngle &&
                                    calculableValPlots[i - 1].Va < Math.PI * 2
                                    ? 0
                                    : 1;
                            }
                            else
                            {
                                point3Ds[i - 1].Y =
                                    calculableValPlots[i - 1].Va < imageCenterAngle.VerticalAngle ? 0 : 1;
                            }
                        }

                        // Scaling comes after clamping, so a clamped 0 or 1 becomes exactly the
                        // image border in pixels.
                        double beginPlotX = point3Ds[i - 1].X * _captureImageWidth;
                        double beginPlotY = point3Ds[i - 1].Y * _captureImageHeight;
                        // InvariantCulture keeps a dot as the decimal separator, because path
                        // markup would read a comma as a separator between coordinates.
                        strData.Append(string.Format(CultureInfo.InvariantCulture, " M{0},{1}", beginPlotX, beginPlotY));
                    }

                    // Off-image vertices are clamped to the nearest image edge in the same way, so
                    // the outline follows the border instead of breaking.
                    if (double.IsNaN(point3Ds[i].X))
                    {
                        if (
                                ((
                                    calculableValPlots[i].Ha < Math.PI && calculableValPlots[i].Ha > 0 &&
                                    imageCenterAngle.HorizontalAngle > Math.PI && imageCenterAngle.HorizontalAngle < Math.PI * 2
                                ) ||
                                (
                                    calculableValPlots[i].Ha > Math.PI && calculableValPlots[i].Ha < Math.PI * 2 &&
                                    imageCenterAngle.HorizontalAngle < Math.PI && imageCenterAngle.HorizontalAngle > 0
                                ))
                            )
                        {
                            point3Ds[i].X =
                                calculableValPlots[i].Ha > imageCenterAngle.HorizontalAngle &&
                                calculableValPlots[i].Ha < Math.PI * 2
                                ? 0
                                : 1;
                        }
                        else
                        {
                            // Interpolated points pushed past 2π by the wrap shift fall outside
                            // both ranges of the first test and are judged here by a plain
                            // comparison with the centre.
                            point3Ds[i].X = calculableValPlots[i].Ha < imageCenterAngle.HorizontalAngle ? 0 : 1;
                        }
                    }

                    if (double.IsNaN(point3Ds[i].Y))
                    {
                        if (
                                ((
                                    calculableValPlots[i].Va < Math.PI && calculableValPlots[i].Va > 0 &&
                                    imageCenterAngle.VerticalAngle > Math.PI && imageCenterAngle.VerticalAngle < Math.PI * 2
                                ) ||
                                (
                                    calculableValPlots[i].Va > Math.PI && calculableValPlots[i].Va < Math.PI * 2 &&
                                    imageCenterAngle.VerticalAngle < Math.PI && imageCenterAngle.VerticalAngle > 0
                                ))
                            )
                        {
                            point3Ds[i].Y =
                                calculableValPlots[i].Va > imageCenterAngle.VerticalAngle &&
                                calculableValPlots[i].Va < Math.PI * 2
                                ? 0
                                : 1;
                        }
                        else
                        {
                            point3Ds[i].Y = calculableValPlots[i].Va < imageCenterAngle.VerticalAngle ? 0 : 1;
                        }
                    }

                    var currentPlotX = point3Ds[i].X * _captureImageWidth;
                    var currentPlotY = point3Ds[i].Y * _captureImageHeight;

                    strData.Append(string.Format(CultureInfo.InvariantCulture, " L{0},{1}", currentPlotX, currentPlotY));
                }
            }

            // A path is built only when at least one visible point produced an M command.
            if (strData.Length != 2)
            {
                // Z closes the figure back to the M point. The leading F0 selects the even-odd
                // fill rule, so where the outline crosses itself, overlapping parts can be left
                // unfilled.
                strData.Append("Z");

                var polygon = new Path();
                // A valid frame gets a half-transparent fill; an invalid one gets only a 1.5 px
                // outline.
                if (IsValidFrame)
                {
                    polygon.Fill = _halfBrush;
                }
                else
                {
                    // An invalid frame also has its markers drawn by DrawPoints, so this outline
                    // is shown together with them.
                    polygon.Stroke = _fullBrush;
                    polygon.StrokeThickness = 1.5;
                }

                // The markup holds the F0 prefix, one M command, a run of L commands and the
                // closing Z.
                polygon.Data = Geometry.Parse(strData.ToString());
                // Inserted at index 0 so point markers added earlier draw on top of the area.
                Children.Insert(0, polygon);
            }
        }

        /// <summary>
        /// Once both properties are set, the children are cleared on every call, even while hidden,
        /// so a hidden canvas ends up empty instead of keeping old drawings.
        /// </summary>
        protected virtual void InternalUpdateImageContainer()
        {
            // Nothing is cleared until both the container and the list are set.
            if (ImageContainer == null || PlotList == null) return;

            Children.Clear();

            // 非表示では無駄に描画しない
            if (!IsVisible) return;

            // 描画フレームが異常の場合も点描画で代替、領域表示が可能な場合は領域を描画する
            DrawPoints();

            // DrawPoints and DrawArea each call SelectDrawPlots, so an override runs twice per
            // redraw and should return the same selection both times.
            DrawArea();
        }

        /// <summary>
        /// Empty here, so a change to PlotList or IsValidFrame redraws nothing unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual void UpdatePlot()
        {
        }

        /// <summary>
        /// Returns the plots that form the area, in drawing order. An empty list means points only;
        /// DrawArea modifies the returned list in place.
        /// </summary>
        protected virtual List<Avd> SelectDrawPlots(Avd[] plotList) => new List<Avd>();
    }
}
