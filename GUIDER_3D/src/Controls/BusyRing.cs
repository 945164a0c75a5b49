using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    /// <summary>
    /// Busy indicator: Count dots on a circle whose opacities step round (BusyRingSegments).
    /// </summary>
    public class BusyRing : BusyRingSegments
    {
        public BusyRing()
        {
            // Size when the markup gives none (a Canvas has no size of its own).
            Width = 48;
            Height = 48;
        }

        /// <summary>
        /// Count dots, each a quarter of the radius across, on the circle that fits the canvas;
        /// the first dot is at the top and they follow clockwise.
        /// </summary>
        protected override void CreateShapes(double width, double height)
        {
            double radius = Math.Min(width, height) / 2;
            double dot = radius / 4;
            double centerX = width / 2;
            double centerY = height / 2;
            for (int i = 0; i < Count; i++)
            {
                double angle = 2 * Math.PI * i / Count;
                var ellipse = new Ellipse
                {
                    Width = dot,
                    Height = dot,
                    Fill = Foreground,
                };
                Canvas.SetLeft(ellipse, centerX + (radius - dot / 2) * Math.Sin(angle) - dot / 2);
                Canvas.SetTop(ellipse, centerY - (radius - dot / 2) * Math.Cos(angle) - dot / 2);
                _canvas.Children.Add(ellipse);
            }
        }
    }
}
