/*
 * Converts a contract-side EDM-to-telescope extrinsic description into the Sil.Interfaces base
 * type by passing its six pose values to the base constructor.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;

namespace Brimeto.Sil.ContractAdapters {

    /// <summary>
    /// Adapts an instance of <see cref="IExtrinsicEdmRelativeToTelescopeProperty"/> into a <see cref="ExtrinsicEdmRelativeToTelescopeProperty"/>.
    /// </summary>
    public class ExtrinsicEdmRelativeToTelescopePropertyAdapter : ExtrinsicEdmRelativeToTelescopeProperty {

        /// <summary>
        /// Arguments are positional, so position X, Y, Z then rotation X, Y, Z must keep the base
        /// constructor's parameter order; a null property throws on the first read.
        /// </summary>
        public ExtrinsicEdmRelativeToTelescopePropertyAdapter(IExtrinsicEdmRelativeToTelescopeProperty property)
            : base(
                    property.EdmPositionX,
                    property.EdmPositionY,
                    property.EdmPositionZ,
                    property.EdmRotationX,
                    property.EdmRotationY,
                    property.EdmRotationZ) {
        }
    }
}
