/*
 * Carries the parameters that start a scan over a polygonal frame of spherical angles, and moves
 * them to and from a binary stream. It uses the same three fields, defaults and stream order as
 * the estimate request, with function 17 instead of 18, so one payload shape serves both the
 * estimate and the real scan. ToBinaryStream writes resolution, point format and vertices in that
 * order, and ParseBinaryStream must read them back in the same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Starts a scan with a polygonal frame in spherical coordinates. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.
Once the scan is done a ScanComplete event will be sent.")]
    [Request()]
    public class StartScanPolygonalFrameAngularResolution_Request : DeviceRequest<StartScanPolygonalFrameAngularResolution_Request>
    {
        
        /// <summary>
        /// Equal to Func_Id; the estimate request uses 18 with an identical payload.
        /// </summary>
        public const byte Id = 17;
        private AngularScanResolution resolution;
        private ScanPointFormat pointFormat;
        private TArray<SphericalAngle> vertices;
        
        /// <summary>
        /// Low resolution, cylindrical format and an empty vertex array, so a request built with
        /// defaults can be serialized straight away.
        /// </summary>
        public StartScanPolygonalFrameAngularResolution_Request()
        {
            resolution = AngularScanResolution.Low;
            pointFormat = ScanPointFormat.Cylindrical;
            vertices = new TArray<SphericalAngle>();
        }

        /// <summary>
        /// Keeps the caller's vertex array as given, without validation.
        /// </summary>
        public StartScanPolygonalFrameAngularResolution_Request( AngularScanResolution resolution,  ScanPointFormat pointFormat,  TArray<SphericalAngle> vertices)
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
            // plain array.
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
                return 17;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "StartScanPolygonalFrameAngularResolution";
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
                // Five, the same as the estimate request, while the parameterless calls in this
                // group use zero.
                return 5;
			}
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The two enums are written first, then the vertex array, which writes itself.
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
                // Reads in exactly the order ToBinaryStream writes.
                resolution = (AngularScanResolution)CalrivoSerializeRoot.ReadEnum<AngularScanResolution>(reader);
                pointFormat = (ScanPointFormat)CalrivoSerializeRoot.ReadEnum<ScanPointFormat>(reader);
                Globals.UnPack<TArray<SphericalAngle>>(reader, out vertices);
                // Parsed is set only when all three reads have finished.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // A failed read sets Error and rethrows, and fields assigned before the failure
                // keep their new values.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
