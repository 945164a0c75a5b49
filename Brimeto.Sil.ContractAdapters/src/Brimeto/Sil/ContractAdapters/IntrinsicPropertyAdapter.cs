/*
 * Converts a contract-side intrinsic camera description into the Sil.Interfaces base type by
 * forwarding its five pixel-unit values to the base constructor.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;

namespace Brimeto.Sil.ContractAdapters {

    /// <summary>
    /// Adapts an instance of <see cref="IIntrinsicProperty"/> into a <see cref="IntrinsicProperty"/>.
    /// </summary>
    public class IntrinsicPropertyAdapter : IntrinsicProperty {

        /// <summary>
        /// Order is width, height, principal point column then row, then principal distance; a null
        /// property throws NullReferenceException.
        /// </summary>
        public IntrinsicPropertyAdapter(IIntrinsicProperty property)
            : base(
                    property.WidthInPixel,
                    property.HeightInPixel,
                    property.PrincipalPointColumnInPixel,
                    property.PrincipalPointRowInPixel,
                    property.PrincipalDistanceInPixel) {
        }
    }
}
