using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;

namespace Brimeto.Sil.ContractAdapters {

    /// <summary>
    /// Adapts an instance of <see cref="ICameraProperty"/> into a <see cref="CameraProperty"/>.
    /// </summary>
    public class CameraPropertyAdapter : CameraProperty {

        /// <summary>
        /// Reads the pixel size once, at construction, and hands it to the base type. Changes made
        /// to the contract object afterwards are not seen by this instance, and a null argument
        /// fails here before the base constructor runs.
        /// </summary>
        public CameraPropertyAdapter(ICameraProperty property)
            : base(
                    property.PixelSize) {
        }
    }
}
