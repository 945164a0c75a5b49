/*
 * Converts a contract-side camera-to-telescope extrinsic description into the Sil.Interfaces base
 * type by handing its eight values to the base constructor.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;

namespace Brimeto.Sil.ContractAdapters {


    /// <summary>
    /// Adapts an instance of <see cref="IExtrinsicCameraRelativeToTelescopeProperty"/> into a <see cref="ExtrinsicCameraRelativeToTelescopeProperty"/>.
    /// </summary>
    public class ExtrinsicCameraRelativeToTelescopePropertyAdapter : ExtrinsicCameraRelativeToTelescopeProperty {

        /// <summary>
        /// Reads camera position and rotation about X, Y and Z, then the horizontal and vertical
        /// tracker offsets, left to right; a null property throws NullReferenceException on the
        /// first read.
        /// </summary>
        public ExtrinsicCameraRelativeToTelescopePropertyAdapter(IExtrinsicCameraRelativeToTelescopeProperty property)
            : base(
                    property.CameraPositionX,
                    property.CameraPositionY,
                    property.CameraPositionZ,
                    property.CameraRotationX,
                    property.CameraRotationY,
                    property.CameraRotationZ,
                    property.HorizontalTrackerOffset,
                    property.VerticalTrackerOffset) {
        }
    }
}
