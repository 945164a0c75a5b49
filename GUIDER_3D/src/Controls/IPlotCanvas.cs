/*
 * Abstract canvas base that adds a plot colour to the gesture handling of GestureCanvas and keeps
 * four protected brushes in step with it: full, half-alpha, and the complementary colour of each.
 * The brushes start as opaque blue and yellow and are rebuilt by the change callback whenever
 * PlotColor is set to a different value. Capture image dimensions come from application resources
 * at construction.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using Melvovex.Calc;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using System.Windows.Media.Media3D;

namespace ProjectSally.Controls
{
    public abstract class IPlotCanvas : GestureCanvas
    {
        #region DependencyProperty

        public static readonly System.Windows.DependencyProperty PlotColorProperty =
            System.Windows.DependencyProperty.Register
            (
                nameof(PlotColor),
                typeof(Color),
                typeof(IPlotCanvas),
                new PropertyMetadata(Color.FromArgb(255, 0, 0, 255), PlotColorChangedCallback)
            );

        #endregion
        public Color PlotColor
        {
            get => (Color)GetValue(PlotColorProperty);
            set => SetValue(PlotColorProperty, value);
        }

        private static void PlotColorChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IPlotCanvas plotCanvas = d as IPlotCanvas;
            if (plotCanvas != null)
            {
                plotCanvas._fullBrush = new SolidColorBrush(plotCanvas.PlotColor);
                // Alpha is halved by integer division, so 255 becomes 127; the colour channels are
                // unchanged.
                plotCanvas._halfBrush = new SolidColorBrush(Color.FromArgb((byte)(plotCanvas.PlotColor.A / 2), plotCanvas.PlotColor.R, plotCanvas.PlotColor.G, plotCanvas.PlotColor.B));
                plotCanvas._fullComplementaryBrush = new SolidColorBrush(plotCanvas.CalcComplementaryColor(plotCanvas.PlotColor));
                plotCanvas._halfComplementaryBrush = new SolidColorBrush(plotCanvas.CalcComplementaryColor(Color.FromArgb((byte)(plotCanvas.PlotColor.A / 2), plotCanvas.PlotColor.R, plotCanvas.PlotColor.G, plotCanvas.PlotColor.B)));
            }
        }

        private Color CalcComplementaryColor(Color baseColor)
        {
            // The complement keeps alpha and maps each channel c to max+min-c, which stays within
            // [min, max], so the byte cast cannot wrap; e.g. (200,50,100) has sum 250 and gives
            // (50,200,150), and blue (0,0,255) gives (255,255,0).
            byte maxCc = (new byte[] { baseColor.R, baseColor.G, baseColor.B }).Max();
            byte minCc = (new byte[] { baseColor.R, baseColor.G, baseColor.B }).Min();
            int sumCc = maxCc + minCc;
            return Color.FromArgb(baseColor.A, (byte)(sumCc - baseColor.R), (byte)(sumCc - baseColor.G), (byte)(sumCc - baseColor.B));
        }

        protected SolidColorBrush _fullBrush = new SolidColorBrush(Color.FromArgb(255, 0, 0, 255));
        protected SolidColorBrush _halfBrush = new SolidColorBrush(Color.FromArgb(128, 0, 0, 255));
        protected SolidColorBrush _fullComplementaryBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 0));
        protected SolidColorBrush _halfComplementaryBrush = new SolidColorBrush(Color.FromArgb(128, 255, 255, 0));

        /// <summary>
        /// Unboxing cast: construction throws if the resource key is absent or its value is not
        /// stored as a double.
        /// </summary>
        protected double _captureImageWidth = (double)Application.Current.Resources["CaptureImageWidth"];
        protected double _captureImageHeight = (double)Application.Current.Resources["CaptureImageHeight"];

        protected const int RecSize = 10;
        /// <summary>
        /// Half of RecSize.
        /// </summary>
        protected const int HalfSize = 5;

        protected IPlotCanvas()
        {
        }
    }
}
