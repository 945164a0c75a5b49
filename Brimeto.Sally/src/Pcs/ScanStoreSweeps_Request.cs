/*
 * Carries the ScanStoreSweeps request, function id 0x10 on interface 0x3, whose body is one TArray
 * of ScanSweep. The field is kept as a TArray for serialisation, while the public property
 * converts it to and from a plain ScanSweep array through casts defined on TArray. ToBinaryStream
 * writes the array, and ParseBinaryStream unpacks a whole TArray in one step. The matching
 * response carries no data.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Args;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// C# version of the xml interface
    /// </summary>
    [RequestAttribute(), Description("A request to store an array of ScanSweep for later usage (through ScanStart). When this command has been sent, the PCS is busy scanning and positioning commands doesn't work. A StopScanStart is used the stop the busy state and removes or stored bands.")]
    public class ScanStoreSweeps_Request 
        : DeviceRequest<ScanStoreSweeps_Request>
    {
        /// <summary>
        /// Same value as Func_Id, so both must stay in step.
        /// </summary>
        public const Byte Id						= 0x10;
        /// <summary>
        /// Stored as TArray rather than a plain array so that ToBinaryStream and Globals.UnPack can
        /// handle the whole array as one value.
        /// </summary>
        TArray<ScanSweep> scanSweepArray;

        /// <summary>
        /// An array of ScanSweeps (forming a ScanBand).
        /// </summary>
        [Description("An array of ScanSweeps (forming a ScanBand).")]
        public ScanSweep[] ScanSweepArray
        {
          // Each get and set goes through the TArray conversion operators, so reading the property
          // does not hand back the field object itself.
          get {return (ScanSweep[])scanSweepArray;}
          set {scanSweepArray = (TArray<ScanSweep>)value;}
        }

        public ScanStoreSweeps_Request()
        : base()
        {
            // Starts with a new, empty-constructed TArray so that writing a request with no sweeps
            // set does not fail on a missing field.
            this.scanSweepArray = new TArray<ScanSweep>();
        }
        public ScanStoreSweeps_Request(TArray<ScanSweep> scanSweepArray)
        : base()
        {
            this.scanSweepArray = scanSweepArray;
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0x10;}}

        [Browsable(false)]
        public override String Func_Name {get{return "ScanStoreSweeps";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// The array's own ToBinaryStream produces the whole encoding, including whatever length
        /// data the TArray writes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// ScanSweepArray TArray<ScanSweep>
            this.scanSweepArray.ToBinaryStream(writer);

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only one field is read, and the status is set to OK only after the complete array has
        /// been unpacked.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// ScanSweepArray TArray<ScanSweep>
                Globals.UnPack<TArray<ScanSweep>>(reader,out this.scanSweepArray);

                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // A failure anywhere in the array sets FailedHard and passes the exception on.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
