/*
 * Draws each ConnectionPoint as a line between the image positions of its two 3D points, and
 * rebuilds all lines whenever ImageContainer is assigned. The change callback calls
 * InternalUpdateImageContainer, which clears the children, takes a snapshot of PlotList and
 * projects both endpoints through PointToPixel. Each projected point is scaled by the inherited
 * capture-image size. An endpoint that does not map into the image (NaN X) is replaced by walking
 * from the other endpoint toward it and keeping the last sample that still maps. PlotList has no
 * change callback, so a new list is drawn only on the next ImageContainer assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;

using Melvovex.Calc;
using Melvovex.TotalStation.Calc;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 鋼線描画クラス
    /// </summary>
    public class ConnectionPlotCanvas : IPlotCanvas
    {
        /// <summary>
        /// 描画する鋼線
        /// </summary>
        public static readonly DependencyProperty PlotListProperty =
            DependencyProperty.Register("PlotList", typeof(IEnumerable<ConnectionPoint>), typeof(ConnectionPlotCanvas), new PropertyMetadata(null));

        /// <summary>
        /// 描画する鋼線
        /// </summary>
        public IEnumerable<ConnectionPoint> PlotList
        {
            get { return (IEnumerable<ConnectionPoint>)GetValue(PlotListProperty); }
            set { SetValue(PlotListProperty, value); }
        }

        /// <summary>
        /// 画像関連情報
        /// </summary>
        public static readonly DependencyProperty ImageContainerProperty =
            DependencyProperty.Register("ImageContainer", typeof(Ssi.ImageContainer), typeof(ConnectionPlotCanvas), new PropertyMetadata(null, new PropertyChangedCallback(ImageContainerPropertyChangedCallback)));

        /// <summary>
        /// 画像関連情報
        /// </summary>
        public Ssi.ImageContainer ImageContainer
        {
            get { return (Ssi.ImageContainer)GetValue(ImageContainerProperty); }
            set { SetValue(ImageContainerProperty, value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionPlotCanvas()
        {
            PlotColor = Color.FromArgb(255, 0, 0, 0);
            // The clip keeps all drawing inside the capture-image rectangle.
            Clip = new RectangleGeometry(new Rect(0, 0, _captureImageWidth, _captureImageHeight));
        }

        private static void ImageContainerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var connection = d as ConnectionPlotCanvas;
            if (d == null) { return; }

            connection.InternalUpdateImageContainer();
        }

        private void InternalUpdateImageContainer()
        {
            // Clearing comes first, so every early return below leaves the canvas empty rather
            // than showing lines for an earlier image.
            Children.Clear();

            if (PlotList == null) { return; }
            ConnectionPoint[] plots;
            // The snapshot is taken under a lock on the collection object itself, which only
            // excludes writers that lock the same instance; the array is then iterated without the
            // lock.
            lock (PlotList)
            {
                plots = PlotList.ToArray();
            }

            if (!this.IsVisible) { return; }

            var imageContainer = ImageContainer;
            if (imageContainer == null) { return; }

            foreach (var coord in plots)
            {
                var start = imageContainer.PointToPixel(coord.Point1);
                // Scaling before the NaN checks does no harm, because NaN times the width stays
                // NaN.
                start.X *= _captureImageWidth;
                start.Y *= _captureImageHeight;

                var end = imageContainer.PointToPixel(coord.Point2);
                end.X *= _captureImageWidth;
                end.Y *= _captureImageHeight;

                // With both ends off the image there is no visible end to search from, so the
                // connection is dropped.
                if (Double.IsNaN(start.X) && Double.IsNaN(end.X)) { continue; }

                var drawStart = start;
                var drawEnd = end;

                // 始点が画像外の場合、終点側から画像内に収まる位置を探す
                if (Double.IsNaN(drawStart.X))
                {
                    // Each step is one twenty-fifth of the horizontal and vertical offsets from
                    // Point2 to Point1, so a 50 m horizontal span gives 2 m steps. Sample k
                    // (counting from 1) lies k steps from Point2 along the direction angle, so the
                    // samples advance toward Point1. The walk stops at the first NaN pixel or
                    // after 26 accepted samples, which reaches 26/25 of the span.
                    double horizontal = Melvovex.TotalStation.Calc.BasicCalc.HorizontalDistance(coord.Point2, coord.Point1) / 25.0;
                    double horizontalStep = horizontal;
                    double vertical = Melvovex.TotalStation.Calc.BasicCalc.VerticalDistance(coord.Point2, coord.Point1) / 25.0;
                    double verticalStep = vertical;
                    double direction = Melvovex.TotalStation.Calc.BasicCalc.DirectionAngle(coord.Point2, coord.Point1);
                    int count = 0;

                    while (true)
                    {
                        double x = coord.Point2.X + horizontal * Math.Cos(direction);
                        double y = coord.Point2.Y + horizontal * Math.Sin(direction);
                        double z = coord.Point2.Z + vertical;

                        var pixel = imageContainer.PointToPixel(new Xyz(x, y, z));
                        // If the very first sample already maps to NaN, start keeps its NaN value
                        // and the connection is skipped below.
                        if (Double.IsNaN(pixel.X) || count > 25) { break; }

                        start = pixel;
                        start.X *= _captureImageWidth;
                        start.Y *= _captureImageHeight;

                        horizontal += horizontalStep;
                        vertical += verticalStep;
                        count++;
                    }

                    drawStart = start;
                }

                // 終点が画像外の場合、始点側から画像内に収まる位置を探す
                if (Double.IsNaN(drawEnd.X))
                {
                    // This mirrors the search above with the roles swapped: it walks from Point1
                    // toward the hidden Point2 and keeps the last in-image sample as the end.
                    double horizontal = Melvovex.TotalStation.Calc.BasicCalc.HorizontalDistance(coord.Point1, coord.Point2) / 25.0;
                    double horizontalStep = horizontal;
                    double vertical = Melvovex.TotalStation.Calc.BasicCalc.VerticalDistance(coord.Point1, coord.Point2) / 25.0;
                    double verticalStep = vertical;
                    double direction = Melvovex.TotalStation.Calc.BasicCalc.DirectionAngle(coord.Point1, coord.Point2);
                    int count = 0;

                    while (true)
                    {
                        double x = coord.Point1.X + horizontal * Math.Cos(direction);
                        double y = coord.Point1.Y + horizontal * Math.Sin(direction);
                        double z = coord.Point1.Z + vertical;

                        var pixel = imageContainer.PointToPixel(new Xyz(x, y, z));
                        if (Double.IsNaN(pixel.X) || count > 25) { break; }

                        end = pixel;
                        end.X *= _captureImageWidth;
                        end.Y *= _captureImageHeight;

                        horizontal += horizontalStep;
                        vertical += verticalStep;
                        count++;
                    }

                    drawEnd = end;
                }

                // This is reached when a search found no in-image sample.
                if (Double.IsNaN(drawStart.X) || Double.IsNaN(drawEnd.X)) { continue; }

                // The stroke is fixed at 2 px lime, so these lines do not use PlotColor.
                var line = new Line
                {
                    X1 = drawStart.X,
                    Y1 = drawStart.Y,
                    X2 = drawEnd.X,
                    Y2 = drawEnd.Y,

                    StrokeThickness = 2.0,
                    Stroke = Brushes.Lime,
                };

                Children.Add(line);
            }
        }
    }
}
