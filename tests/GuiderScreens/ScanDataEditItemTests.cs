using System.Linq;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Properties;
using ProjectSally.ViewModel;
using Xunit;

namespace Tests.GuiderScreens
{
    /// <summary>
    /// A row of the scan list (GUIDER_3D's scan data screen) names the stored frame kind and
    /// density of a scan.
    /// </summary>
    public class ScanDataEditItemTests
    {
        private static ScanDataEditItem Row(int frameType, double density)
        {
            return new ScanDataEditItem("scan1", new DbScanData(1, frameType, density, 1200, 10.0, 30, false, "Primary", "scan1.rwcx"));
        }

        [Fact]
        public void Stored_frame_kind_and_density_show_their_names()
        {
            var frames = Enumerable.Range(0, 4).Select(i => Row(i, 0.001).Frame).ToArray();
            Assert.Equal(new[] { Resources.Ring, Resources.Rectangular, Resources.Polygonal, Resources.Dome }, frames);
            Assert.Equal(4, frames.Where(x => !string.IsNullOrEmpty(x)).Distinct().Count());
            Assert.Equal("", Row(4, 0.001).Frame);

            Assert.Equal(Resources.Coarse, Row(0, 0.001).Density);
            Assert.Equal(Resources.Standard, Row(0, 0.0005).Density);
            Assert.Equal(Resources.Fine, Row(0, 0.00025).Density);
            Assert.Equal(Resources.Superfine, Row(0, 0.000125).Density);
            Assert.Equal("", Row(0, 0.002).Density);
        }
    }
}
