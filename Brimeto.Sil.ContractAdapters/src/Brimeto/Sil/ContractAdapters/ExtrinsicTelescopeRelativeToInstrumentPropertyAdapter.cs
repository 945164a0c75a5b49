/*
 * Converts a contract-side telescope-to-instrument extrinsic description into the Sil.Interfaces
 * base type, passing its pose and trunnion value to the base constructor.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;

namespace Brimeto.Sil.ContractAdapters {

    /// <summary>
    /// Adapts an instance of <see cref="IExtrinsicTelescopeRelativeToInstrumentProperty"/> into a <see cref="ExtrinsicTelescopeRelativeToInstrumentProperty"/>.
    /// </summary>
    public class ExtrinsicTelescopeRelativeToInstrumentPropertyAdapter : ExtrinsicTelescopeRelativeToInstrumentProperty {

        /// <summary>
        /// Each getter is read once, in listed order, before the empty body runs; the order must
        /// match the base constructor's, and a null property throws NullReferenceException at the
        /// first read.
        /// </summary>
        public ExtrinsicTelescopeRelativeToInstrumentPropertyAdapter(IExtrinsicTelescopeRelativeToInstrumentProperty property)
            : base(
                    property.PositionX,
                    property.PositionY,
                    property.PositionZ,
                    property.RotationX,
                    property.RotationY,
                    property.RotationZ,
                    property.Trunnion) {
        }
    }
}
