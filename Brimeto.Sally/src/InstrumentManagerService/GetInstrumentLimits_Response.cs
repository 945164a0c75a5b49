/*
 * Defines the reply that carries four TD64 values, described as vertical position and scan limits
 * for faces 1 and 2, in radians. The fields are written and read in a fixed order: face-1
 * position, face-2 position, face-1 scan, face-2 scan. The four-argument constructor takes its
 * values in that same order. Like its request, it is Obsolete and identified as function 19 of
 * interface 48.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    

    [Description("Replaced by GetInstrumentLimitsV2.")]
    [Obsolete()]
    [ResponseAttribute()]
    public class GetInstrumentLimits_Response : DeviceResponse<GetInstrumentLimits_Response>
    {

    
		public const byte Id= 19; 

        /// <summary>
        /// These four limit fields are the whole payload, and ParseBinaryStream replaces each one
        /// through an out parameter.
        /// </summary>
        private TD64 f1PositionLimit;

        private TD64 f2PositionLimit;

        private TD64 f1ScanLimit;

        private TD64 f2ScanLimit;

        public GetInstrumentLimits_Response()  
        {
		
            
            // The default constructor starts all four limits from TD64's parameterless value
            // rather than an explicit 0.0.
            this.f1PositionLimit = new TD64();
            
            this.f2PositionLimit = new TD64();
            
            this.f1ScanLimit = new TD64();
            
            this.f2ScanLimit = new TD64();
        }

        /// <summary>
        /// Arguments are taken in wire order. Swapping two of them swaps the values on the wire,
        /// and nothing reports an error.
        /// </summary>
        public GetInstrumentLimits_Response(TD64 f1PositionLimit, TD64 f2PositionLimit, TD64 f1ScanLimit, TD64 f2ScanLimit)
        {
		
            this.f1PositionLimit = f1PositionLimit;
            this.f2PositionLimit = f2PositionLimit;
            this.f1ScanLimit = f1ScanLimit;
            this.f2ScanLimit = f2ScanLimit;
        }

        
        [Description("Vertical position limit in Face 1  [rad]")]
        public TD64 F1PositionLimit
        {
            get
            {
                return this.f1PositionLimit;
            }

            set
            {
                this.f1PositionLimit = value;
            }

        }

        [Description("Vertical position limit in Face 2 [rad]")]
        public TD64 F2PositionLimit
        {
            get
            {
                return this.f2PositionLimit;
            }

            set
            {
                this.f2PositionLimit = value;
            }

        }

        [Description("Vertical scan limit in Face 1 [rad]")]
        public TD64 F1ScanLimit
        {
            get
            {
                return this.f1ScanLimit;
            }

            set
            {
                this.f1ScanLimit = value;
            }

        }

        [Description((string) (null))]
        public TD64 F2ScanLimit
        {
            get
            {
                return this.f2ScanLimit;
            }

            set
            {
                this.f2ScanLimit = value;
            }

        }

        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 19;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetInstrumentLimits";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (0);
            }
        }

        public override void ToBinaryStream (BinaryWriter writer)
        {
            try
            {
                
                // Write order defines the layout: a reader expects the face-1 position first and
                // the face-2 scan limit last, so any change here must be mirrored in
                // ParseBinaryStream.
                f1PositionLimit.ToBinaryStream(writer);
                
                f2PositionLimit.ToBinaryStream(writer);
                
                f1ScanLimit.ToBinaryStream(writer);
                
                f2ScanLimit.ToBinaryStream(writer);
            }
            catch (Exception) 
            {
                throw;
            }
        }

        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            try
            {
                
                // Each UnPack reads one TD64, in the order they were written. If a later read
                // throws, the limits already read keep their new values while Parsed becomes Fail.
                Globals.UnPack<TD64>(reader, out f1PositionLimit);
                
                Globals.UnPack<TD64>(reader, out f2PositionLimit);
                
                Globals.UnPack<TD64>(reader, out f1ScanLimit);
                
                Globals.UnPack<TD64>(reader, out f2ScanLimit);
                 
                // Reached only when all four reads succeed.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception) 
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }

    }

}
