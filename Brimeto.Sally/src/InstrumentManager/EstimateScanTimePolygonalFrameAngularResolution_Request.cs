/*
 * Carries the parameters for asking the instrument how many points and how much time a
 * polygonal-frame scan would need, and moves them to and from a binary stream. The three fields
 * are set by a constructor or the properties. ToBinaryStream writes them in the order resolution,
 * point format, vertices, and ParseBinaryStream reads them back in that same order, so the two
 * methods must change together. The function and interface identifiers tell the device layer which
 * call this payload belongs to.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Returns an estimate of points and time for a given scan frame.")]
    [Request()]
    public class EstimateScanTimePolygonalFrameAngularResolution_Request : DeviceRequest<EstimateScanTimePolygonalFrameAngularResolution_Request>
    {
        
        /// <summary>
        /// Matches the value returned by Func_Id, so both must be changed together.
        /// </summary>
        public const byte Id = 18;
        private AngularScanResolution resolution;
        private ScanPointFormat pointFormat;
        private TArray<SphericalAngle> vertices;
        
        /// <summary>
        /// The defaults give a request that can be serialized at once: low resolution, cylindrical
        /// points and an empty vertex array.
        /// </summary>
        public EstimateScanTimePolygonalFrameAngularResolution_Request()
        {
            resolution = AngularScanResolution.Low;
            pointFormat = ScanPointFormat.Cylindrical;
            vertices = new TArray<SphericalAngle>();
        }

        /// <summary>
        /// The vertex array is stored as passed, without checking it.
        /// </summary>
        public EstimateScanTimePolygonalFrameAngularResolution_Request( AngularScanResolution resolution,  ScanPointFormat pointFormat,  TArray<SphericalAngle> vertices)
        {
            this.resolution = resolution;
            this.pointFormat = pointFormat;
            this.vertices = vertices;
        }



        [System.ComponentModel.Description(@"Angular spacing between the scan points")]
        public AngularScanResolution Resolution
        {
            get { return this.resolution; }
            set { this.resolution = value; }
        }

        [System.ComponentModel.Description(@"Format of the points in the output files (ignored in Sally 1.0)")]
        public ScanPointFormat PointFormat
        {
            get { return this.pointFormat; }
            set { this.pointFormat = value; }
        }

        [System.ComponentModel.Description(@"The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise")]
        public SphericalAngle[] Vertices
        {
            // Both accessors rely on explicit conversions between TArray<SphericalAngle> and a
            // plain SphericalAngle array.
            get { return (SphericalAngle[])this.vertices; }
            set { this.vertices = (TArray<SphericalAngle>)value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
			get
			{
                return false;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
			get
			{
                return 18;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "EstimateScanTimePolygonalFrameAngularResolution";
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
			get
			{
                return 14;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
			get
			{
                // Five, the same as the start-scan request, while the parameterless calls in this
                // group return zero.
                return 5;
			}
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Field order here defines the layout of the stream: the two enums go first and the
            // vertex array, which serializes itself, goes last.
            try
            {
                CalrivoSerializeRoot.WriteEnum<AngularScanResolution>(resolution, writer);
                CalrivoSerializeRoot.WriteEnum<ScanPointFormat>(pointFormat, writer);
                vertices.ToBinaryStream(writer);
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must read in the same order ToBinaryStream writes, because a mismatch would
                // shift every later field.
                resolution = (AngularScanResolution)CalrivoSerializeRoot.ReadEnum<AngularScanResolution>(reader);
                pointFormat = (ScanPointFormat)CalrivoSerializeRoot.ReadEnum<ScanPointFormat>(reader);
                Globals.UnPack<TArray<SphericalAngle>>(reader, out vertices);
                // The status becomes Parsed only after all three fields were read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // On failure the status is set to Error before the exception is rethrown, and any
                // fields read before the failure keep their new values.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
