/*
 * Camera design: sensor size in pixels, pixel size, lens model and nominal focal length, converted
 * to schema types when JXL adds the record. A JXLCameraRecord2 refers to this record by its Id, so
 * the design must be added to the job first.
 */
using JXLSchema;
using Brimeto.Jxl.Common;
using Brimeto.Jxl.Types;

namespace Brimeto.Jxl.Vision
{
    public class JXLCameraDesignRecord : JXLBaseRecord
    {
        public string Type { get; set; }
        public uint WidthPixel { get; set; }
        public uint HeightPixel { get; set; }
        public double PixelSize { get; set; }
        public LensModelType LensModel { get; set; }
        public double NominalFocalLength { get; set; }
       

        internal override object GetSchemaObject()
        {
            return new CameraDesignRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                Type = Type,
                WidthPixels = WidthPixel,
                HeightPixels = HeightPixel,
                PixelSize = PixelSize.ToSchemaString(),
                LensModel = LensModel.ToSchemaType(),
                NominalFocalLength = NominalFocalLength.ToSchemaString(),
                NominalFocalLengthSpecified = !double.IsNaN(NominalFocalLength)
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.CameraDesignRecord;
        }
    }
}
