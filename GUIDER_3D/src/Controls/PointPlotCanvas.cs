/*
 * Marks each coordinate in PlotList on the capture image with a small filled circle and a label of
 * its number and name, and rebuilds them whenever ImageContainer is assigned. The change callback
 * clears the children, takes a snapshot of PlotList, projects each coordinate with PointToPixel
 * and scales it by the inherited capture-image size. Coordinates that do not map into the image
 * are skipped. PlotList has no callback, so a new list appears only on the next ImageContainer
 * assignment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;

using ProjectSally.Logic;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Controls
{
    public class PointPlotCanvas : IPlotCanvas
    {
        public static readonly DependencyProperty PlotListProperty =
            DependencyProperty.Register(
                "PlotList",
                typeof(IEnumerable<DbCoordinateExt>),
                typeof(PointPlotCanvas),
                new PropertyMetadata(null));

        public IEnumerable<DbCoordinateExt> PlotList
        {
            get { return (IEnumerable<DbCoordinateExt>)GetValue(PlotListProperty); }
            set { SetValue(PlotListProperty, value); }
        }

        public static readonly DependencyProperty ImageContainerProperty =
                DependencyProperty.Register(
                    "ImageContainer",
                    typeof(Ssi.ImageContainer),
                    typeof(PointPlotCanvas),
                    new PropertyMetadata(null, new PropertyChangedCallback(ImageContainerPropertyChangedCallback)));

        public Ssi.ImageContainer ImageContainer
        {
            get { return (Ssi.ImageContainer)GetValue(ImageContainerProperty); }
            set { SetValue(ImageContainerProperty, value); }
        }

        public PointPlotCanvas()
        {
            PlotColor = Color.FromArgb(255, 0, 0, 0);
            Clip = new RectangleGeometry(new Rect(0, 0, _captureImageWidth, _captureImageHeight));
        }

        private static void ImageContainerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var poly = d as PointPlotCanvas;
            if (d == null) { return; }

            poly.InternalUpdateImageContainer();
        }

        private void InternalUpdateImageContainer()
        {
            // Clearing comes before any early return, so a null list, a hidden canvas or a missing
            // container leaves nothing drawn.
            Children.Clear();

            if (PlotList == null) { return; }
            DbCoordinateExt[] plots;
            lock (PlotList)
            {
                plots = PlotList.ToArray();
            }

            if (!this.IsVisible) { return; }

            var imageContainer = ImageContainer;
            if (imageContainer == null) { return; }

            foreach (var coord in plots)
            {
                var pointCoord = imageContainer.PointToPixel(coord);
                pointCoord.X *= _captureImageWidth;
                pointCoord.Y *= _captureImageHeight;

                // Both axes are tested, so a point is dropped if either coordinate is NaN.
                if (Double.IsNaN(pointCoord.X) || Double.IsNaN(pointCoord.Y)) { continue; }
                
                // The path is an arc of radius 4 from 4 px left of the point back to nearly the
                // same spot 0.1 px lower. The large-arc and sweep flags of 1 make it an almost
                // full circle around the point, so pixel (100,50) gives "M 96,50 A 4,4 45 1 1
                // 96,50.1". Invariant culture keeps '.' as the decimal separator.
                var pathString = string.Format(CultureInfo.InvariantCulture, "M {0},{1} A 4,4 45 1 1 {0},{2}", pointCoord.X - 4.0, pointCoord.Y, pointCoord.Y + 0.1);

                var path = new Path
                {
                    Fill = _fullBrush
                };

                var tb = new TextBlock
                {
                    Text = String.IsNullOrEmpty(coord.Name) ? $"{coord.No}" : $"{coord.No}:{coord.Name}",
                    FontSize = (double)new FontSizeConverter().ConvertFromString("10pt"),
                    FontWeight = FontWeights.SemiBold,
                    Foreground = _fullBrush
                };

                // These offsets put the label 6 px right of the point, clear of the 4 px circle,
                // and 6 px higher.
                Canvas.SetLeft(tb, pointCoord.X + 6.0);
                Canvas.SetTop(tb, pointCoord.Y - 6.0);

                path.Data = Geometry.Parse(pathString);

                Children.Add(path);
                Children.Add(tb);
            }
        }
    }
}
