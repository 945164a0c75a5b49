/*
 * Converts a contract-side image description into the Sil.Interfaces ImageProperty, named with its
 * full namespace, by passing its source window and image size to the base constructor.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;

namespace Brimeto.Sil.ContractAdapters {

    /// <summary>
    /// Adapts an instance of <see cref="IImageProperty"/> into a <see cref="ImageProperty"/>.
    /// </summary>
    public class ImagePropertyAdapter : Brimeto.Sil.Interfaces.ImageProperty {

        /// <summary>
        /// Passes source column, row, width and height in pixels, then image width and height,
        /// positionally and in that order.
        /// </summary>
        public ImagePropertyAdapter(IImageProperty property)
            : base(
                    property.SourceColumnInPixel,
                    property.SourceRowInPixel,
                    property.SourceWidthInPixel,
                    property.SourceHeightInPixel,
                    property.ImageWidth,
                    property.ImageHeight) {
        }
    }
}
