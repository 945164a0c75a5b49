using System.Drawing;
using ZedGraph;

namespace Brimeto.Xnp.Common.UserControls.TemperatureUserControl
{
    /// <summary>
    /// The samples of one temperature sensor, and how its curve is drawn. A curve is known by the
    /// key built from the sensor's hardware capability and id.
    /// </summary>
    public class TemperatureCurve
    {
        public TemperatureCurve(ushort hwCapability, ushort id, string name, Color color, SymbolType symbolType)
        {
            HwCapability = hwCapability;
            Id = id;
            Name = name;
            Color = color;
            SymbolType = symbolType;
            Points = new PointPairList();
            Visible = true;
        }

        public ushort HwCapability { get; private set; }
        public ushort Id { get; private set; }
        public string Name { get; private set; }
        public Color Color { get; private set; }
        public SymbolType SymbolType { get; private set; }
        public PointPairList Points { get; private set; }

        /// <summary>
        /// Only visible curves are drawn; a hidden curve keeps collecting points.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// The hardware capability in the high 16 bits and the sensor id in the low 16 bits.
        /// </summary>
        public static uint GetKey(ushort hwCapability, ushort id)
        {
            return ((uint)hwCapability << 16) | id;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
