/*
 * Carries four vertical angle limits returned for function 19 and moves them to and from a binary
 * stream. Each limit is a TD64 that is cast to DeviceValueType to be written and read back with
 * Globals.UnPack. The fixed order is face 1 position, face 2 position, face 1 scan, face 2 scan.
 * The write and read sequences must keep that order, because nothing in the stream labels which
 * value is which.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"This has been replaced by GetInstrumentLimitsV2")]
    [System.Obsolete]
    [Response()]
    public class GetInstrumentLimits_Response : DeviceResponse<GetInstrumentLimits_Response>
    {
        
        public const byte Id = 19;
        private TD64 f1PositionLimit;
        private TD64 f2PositionLimit;
        private TD64 f1ScanLimit;
        private TD64 f2ScanLimit;
        
        /// <summary>
        /// Each limit starts as a new TD64, so the response can be serialized before any value is
        /// set.
        /// </summary>
        public GetInstrumentLimits_Response()
        {
            f1PositionLimit = new TD64();
            f2PositionLimit = new TD64();
            f1ScanLimit = new TD64();
            f2ScanLimit = new TD64();
        }

        /// <summary>
        /// Values are stored in the same order they are later written to the stream.
        /// </summary>
        public GetInstrumentLimits_Response( TD64 f1PositionLimit,  TD64 f2PositionLimit,  TD64 f1ScanLimit,  TD64 f2ScanLimit)
        {
            this.f1PositionLimit = f1PositionLimit;
            this.f2PositionLimit = f2PositionLimit;
            this.f1ScanLimit = f1ScanLimit;
            this.f2ScanLimit = f2ScanLimit;
        }



        [System.ComponentModel.Description(@"Vertical position limit in Face 1  [rad]")]
        public TD64 F1PositionLimit
        {
            get { return this.f1PositionLimit; }
            set { this.f1PositionLimit = value; }
        }

        [System.ComponentModel.Description(@"Vertical position limit in Face 2 [rad]")]
        public TD64 F2PositionLimit
        {
            get { return this.f2PositionLimit; }
            set { this.f2PositionLimit = value; }
        }

        [System.ComponentModel.Description(@"Vertical scan limit in Face 1 [rad]")]
        public TD64 F1ScanLimit
        {
            get { return this.f1ScanLimit; }
            set { this.f1ScanLimit = value; }
        }

        /// <summary>
        /// Pairs with F1ScanLimit for the second face and is written last in the stream.
        /// </summary>
        [System.ComponentModel.Description(@"")]
        public TD64 F2ScanLimit
        {
            get { return this.f2ScanLimit; }
            set { this.f2ScanLimit = value; }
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
                return 19;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "GetInstrumentLimits";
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
                return 0;
			}
        }

        /// <summary>
        /// Writes the four limits back to back, each cast to DeviceValueType to reach its stream
        /// writer; swapping two lines here would silently swap those values when they are read
        /// back.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)f1PositionLimit).ToBinaryStream(writer);
                ((DeviceValueType)f2PositionLimit).ToBinaryStream(writer);
                ((DeviceValueType)f1ScanLimit).ToBinaryStream(writer);
                ((DeviceValueType)f2ScanLimit).ToBinaryStream(writer);
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the order they were written, and each UnPack assigns the value it reads
                // through its out parameter.
                Globals.UnPack<TD64>(reader, out f1PositionLimit);
                Globals.UnPack<TD64>(reader, out f2PositionLimit);
                Globals.UnPack<TD64>(reader, out f1ScanLimit);
                Globals.UnPack<TD64>(reader, out f2ScanLimit);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // If one of the four reads fails, the limits read before it keep their new values,
                // the status becomes Error and the exception is rethrown.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
