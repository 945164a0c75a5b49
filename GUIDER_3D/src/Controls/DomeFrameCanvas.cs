/*
 * Draws a marker for each plotted angle position over a captured image and shades the angular band
 * they span. InternalUpdateImageContainer copies PlotList under its lock and clears Children. When
 * the canvas is visible, it adds a small filled circle per point, then builds two half-band corner
 * lists from the first point's Va and Sd and passes each to AddRectangle. AddRectangle densifies
 * the corners in angle space, maps them through ImageContainer.AnglesToPixel, and inserts a filled
 * path beneath the markers. Pixel results are scaled by _captureImageWidth and
 * _captureImageHeight.
 */
using Melvovex.Calc;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    public class DomeFrameCanvas : IFrameCanvas
    {
        protected override void InternalUpdateImageContainer()
        {
            if (PlotList == null || ImageContainer == null)
                return;

            Avd[] localPlotList = null;
            // Copying under the lock lets the drawing loop run without holding it while other code
            // locks PlotList to change it.
            lock (PlotList)
                localPlotList = PlotList.ToArray();

            // Children is cleared before the visibility check, so a hidden canvas ends up empty
            // rather than keeping stale shapes.
            Children.Clear();
            if (!IsVisible)
                return;

            foreach (Avd av in localPlotList)
            {
                Point3D pt = ImageContainer.AnglesToPixel(av);
                pt.X *= _captureImageWidth;
                pt.Y *= _captureImageHeight;

                // A NaN coordinate means the angle has no pixel position, so that point gets no
                // marker.
                if (double.IsNaN(pt.X) || double.IsNaN(pt.Y))
                {
                    continue;
                }
                // The arc starts 4 px left of the point and ends 0.1 px below that start. With the
                // large-arc flag set, it sweeps nearly a full circle of radius 4 centred near the
                // point.
                string pathdata = string.Format(CultureInfo.InvariantCulture, "M {0},{1} A 4,4 45 1 1 {2},{3}",
                    pt.X - 4, pt.Y, pt.X - 4, pt.Y + .1);

                Path _pathAverageLocation = new Path()
                {
                    StrokeThickness = 2,
                    Stroke = _fullComplementaryBrush,
                    Fill = _fullComplementaryBrush,
                    Data = Geometry.Parse(pathdata)
                };


                Children.Add(_pathAverageLocation);
            }

            List<Avd> rect = new List<Avd>();
            if (localPlotList.Count() > 0)
            {
                rect.Clear();
                // The first region spans Ha 0 to π and the second π to 2π, both from Va 0 to the
                // first point's Va.
                rect.Add(new Avd(0, 0, localPlotList[0].Sd));
                rect.Add(new Avd(System.Math.PI, 0, localPlotList[0].Sd));
                rect.Add(new Avd(System.Math.PI, localPlotList[0].Va, localPlotList[0].Sd));
                rect.Add(new Avd(0, localPlotList[0].Va, localPlotList[0].Sd));

                AddRectangle(rect);

                rect.Clear();
                rect.Add(new Avd(System.Math.PI, 0, localPlotList[0].Sd));
                rect.Add(new Avd(System.Math.PI * 2, 0, localPlotList[0].Sd));
                rect.Add(new Avd(System.Math.PI * 2, localPlotList[0].Va, localPlotList[0].Sd));
                rect.Add(new Avd(System.Math.PI, localPlotList[0].Va, localPlotList[0].Sd));

                AddRectangle(rect);
            }
        }
        private void AddRectangle(List<Avd> angles)
        {
            const double angleStep = 0.03;
            int i = 1;
            while (i < angles.Count)
            {
                Avd curr = angles[i - 1];
                Avd next = angles[i];
                // This keeps interpolation on the short way round. For example, curr.Ha 3.0 and
                // next.Ha -3.0 differ by 6, so next becomes about 3.28.
                if (curr.Ha - next.Ha > System.Math.PI)
                {
                    next = new Avd(next.Ha + System.Math.PI * 2, next.Va, next.Sd);
                }
                if (curr.Ha - next.Ha < -System.Math.PI)
                {
                    curr = new Avd(curr.Ha + System.Math.PI * 2, curr.Va, curr.Sd);
                }

                double arclen = System.Math.Abs(curr.Ha - next.Ha) + System.Math.Abs(curr.Va - next.Va);
                if (arclen > angleStep)
                {
                    // Example: an edge from Ha 0 to π has arclen about 3.1416, so steps is 105 and
                    // 104 points are inserted.
                    int steps = (int)System.Math.Ceiling(arclen / angleStep);
                    for (int j = 1; j < steps; j++)
                    {
                        double newHa = (curr.Ha * j + next.Ha * (steps - j)) / steps;
                        double newVa = (curr.Va * j + next.Va * (steps - j)) / steps;
                        double newSd = (curr.Sd * j + next.Sd * (steps - j)) / steps;
                        // Each insert at index i pushes earlier ones forward, so the list runs
                        // from curr to next. The following i++ walks onto gaps of at most 0.03,
                        // which add nothing more.
                        angles.Insert(i, new Avd(newHa, newVa, newSd));
                    }
                }
                i++;
            }
            Point3D[] pixels = angles.Select(a => ImageContainer.AnglesToPixel(a)).ToArray();

            // F0 selects the EvenOdd fill rule.
            string polyData = "F0";
            int nPoints = 0;

            for (int ii = 1; ii < pixels.Length; ii++)
            {
                if (double.IsNaN(pixels[ii - 1].X) || double.IsNaN(pixels[ii - 1].Y) || double.IsNaN(pixels[ii].X) || double.IsNaN(pixels[ii].Y))
                {
                    continue;
                }
                // The first drawn segment opens the figure with M, and later segments continue it
                // with L.
                if (nPoints == 0)
                    polyData += " M";
                else
                {
                    polyData += " L";
                }
                double fromX = pixels[ii - 1].X * _captureImageWidth;
                double fromY = pixels[ii - 1].Y * _captureImageHeight;
                double toX = pixels[ii].X * _captureImageWidth;
                double toY = pixels[ii].Y * _captureImageHeight;
                polyData += string.Format(CultureInfo.InvariantCulture, "{0},{1} L{2},{3}",
                    fromX, fromY, toX, toY);

                nPoints++;
            }

            // No pair of neighbours mapped to pixels, so there is nothing to fill.
            if (polyData == "F0")
                return;

            // Z closes the figure with a straight line from the last corner back to the first.
            polyData += "Z";
            Path path = new Path()
            {
                Fill = _halfBrush,
                Data = Geometry.Parse(polyData)
            };

            // Inserting at index 0 draws the region behind the circle markers.
            Children.Insert(0, path);
        }
    }
}
