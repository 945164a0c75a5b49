using System;
using System.Windows.Data;
using Xunit;

namespace Tests.Guider
{
    /// <summary>GUIDER_3D's converter of one bit of a flag value to a check box.</summary>
    public class BitToBoolConverterTests
    {
        [Fact]
        public void Checking_writes_the_mask_and_unchecking_clears_it()
        {
            // Reached as the binding reaches it (its base class is a XAML markup extension, which the tests do not reference).
            var converter = (IValueConverter)Activator.CreateInstance(typeof(ProjectSally.Model.CoordDataModel).Assembly.GetType("ProjectSally.Converter.BitToBoolConverter"));
            Assert.Equal(true, converter.Convert(4L, typeof(bool), "0x4", null));
            Assert.Equal(4L, converter.ConvertBack(true, typeof(long), "0x4", null));
            Assert.Equal(0L, converter.ConvertBack(false, typeof(long), "0x4", null));
        }
    }
}
