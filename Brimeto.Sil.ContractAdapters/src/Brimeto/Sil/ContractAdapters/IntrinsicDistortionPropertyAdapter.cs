/*
 * Converts a contract-side lens distortion description into the Sil.Interfaces base type by
 * forwarding its eight values, as read, to the base constructor.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;

namespace Brimeto.Sil.ContractAdapters {

    /// <summary>
    /// Adapts an instance of <see cref="IIntrinsicDistortionProperty"/> into a <see cref="IntrinsicDistortionProperty"/>.
    /// </summary>
    public class IntrinsicDistortionPropertyAdapter : IntrinsicDistortionProperty {

        /// <summary>
        /// Lens and angular magnification come first, then symmetric terms 2, 4, 6 and 8, then the
        /// asymmetric row and column terms; a null property throws at the first read.
        /// </summary>
        public IntrinsicDistortionPropertyAdapter(IIntrinsicDistortionProperty property)
            : base(
                    property.Lens,
                    property.AngularMagnification,
                    property.Symmetric2,
                    property.Symmetric4,
                    property.Symmetric6,
                    property.Symmetric8,
                    property.AsymmetricRow,
                    property.AsymmetricCol) {
        }
    }
}
