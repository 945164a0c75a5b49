/*
 * Mutable drawing settings with defaults: a colour parsed from a hex string, design and text sizes
 * of 10, and input mode No.
 */
using ProjectSally.ViewModel;

using System.Windows.Media;

namespace ProjectSally.Controls
{
    public class DesignData
    {
        public Color DesignColor { get; set; } = (Color)ColorConverter.ConvertFromString("#E60012");
        public int DesignSize { get; set; } = 10;
        public int TextSize { get; set; } = 10;
        public InputType Mode { get; set; } = InputType.No;
    }
}
