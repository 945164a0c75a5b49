/*
 * Holds the scan estimate that is returned under the same function identifier as the estimate
 * request, and moves it to and from a binary stream. The single ScanEstimation value serializes
 * itself on write and is rebuilt through Globals.UnPack on read, so its own layout is the entire
 * payload.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Returns an estimate of points and time for a given scan frame.")]
    [Response()]
    public class EstimateScanTimePolygonalFrameAngularResolution_Response : DeviceResponse<EstimateScanTimePolygonalFrameAngularResolution_Response>
    {
        
        public const byte Id = 18;
        private ScanEstimation estimation;
        
        public EstimateScanTimePolygonalFrameAngularResolution_Response()
        {
            // Starts with a new, empty estimate so ToBinaryStream can run before anything is
            // parsed or assigned.
            estimation = new ScanEstimation();
        }

        public EstimateScanTimePolygonalFrameAngularResolution_Response( ScanEstimation estimation)
        {
            this.estimation = estimation;
        }



        [System.ComponentModel.Description(@"")]
        public ScanEstimation Estimation
        {
            get { return this.estimation; }
            set { this.estimation = value; }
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
                return 5;
			}
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is the estimate, written by its own ToBinaryStream.
                estimation.ToBinaryStream(writer);
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack writes the value it reads into the field through the out parameter,
                // replacing whatever the field held.
                Globals.UnPack<ScanEstimation>(reader, out estimation);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // The status is set to Error before rethrowing, so callers that check Parsed can
                // see the failed read.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
