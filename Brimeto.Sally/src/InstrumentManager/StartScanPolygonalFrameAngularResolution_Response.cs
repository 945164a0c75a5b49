/*
 * Carries the scan header file name that is returned under the start-scan function identifier, and
 * moves it to and from a binary stream. The single TStringA is cast to DeviceValueType to be
 * written and is read back with Globals.UnPack, so the string type's own encoding is the whole
 * payload.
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
    [Response()]
    public class StartScanPolygonalFrameAngularResolution_Response : DeviceResponse<StartScanPolygonalFrameAngularResolution_Response>
    {
        
        public const byte Id = 17;
        private TStringA scanHeaderFileName;
        
        public StartScanPolygonalFrameAngularResolution_Response()
        {
            // Starts as a new, empty string value so serialization works before a name is
            // assigned.
            scanHeaderFileName = new TStringA();
        }

        public StartScanPolygonalFrameAngularResolution_Response( TStringA scanHeaderFileName)
        {
            this.scanHeaderFileName = scanHeaderFileName;
        }



        [System.ComponentModel.Description(@"The name of the ScanHeaderFile")]
        public TStringA ScanHeaderFileName
        {
            get { return this.scanHeaderFileName; }
            set { this.scanHeaderFileName = value; }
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
                return 5;
			}
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The cast to DeviceValueType reaches the stream writer for the name, which is the
            // only data in this response.
            try
            {
                ((DeviceValueType)scanHeaderFileName).ToBinaryStream(writer);
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack replaces the field with the string read from the stream.
                Globals.UnPack<TStringA>(reader, out scanHeaderFileName);
                // This line is reached only after the name was read without an exception.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // On failure the status becomes Error and the exception is rethrown to the caller.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
