/*
 * Holds a readout made of three raw 32-bit words (SPI loop-back register, FPGA version and raw
 * status), three booleans for individual status bits, and an array of TU32 SPI transmit words.
 * ToBinaryStream writes these seven fields in declaration order, and ParseBinaryStream reads them
 * in the same order. Parsing sets Parsed to Success, or on an exception sets it to Failure before
 * rethrowing. The boolean fields are stored, serialized and compared on their own; nothing in this
 * class derives them from statusRaw or keeps them in step with it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Data]
    public class RfeFpgaResponse : DeviceValueType
    {
        public const UInt16 TypeId = 5384;
        private TU32 spiLoopReg;
        private TU32 fpgaVersion;
        private TU32 statusRaw;
        private TBool statusB0_InternalSyncClockLocked;
        private TBool statusB1_InternalClkFpgaLocked;
        private TBool statusB2_SysLocked;
        /// <summary>
        /// Kept as a TArray so it serializes and unpacks through the framework, while the SpiTxData
        /// property exposes it as a plain TU32 array.
        /// </summary>
        private TArray<TU32> spiTxData;

        /// <summary>
        /// Numeric fields start at 0U and flags at false, and the array starts as a new
        /// TArray&lt;TU32&gt;.
        /// </summary>
        public RfeFpgaResponse()
        {
            spiLoopReg = new TU32(0U);
            fpgaVersion = new TU32(0U);
            statusRaw = new TU32(0U);
            statusB0_InternalSyncClockLocked = new TBool(false);
            statusB1_InternalClkFpgaLocked = new TBool(false);
            statusB2_SysLocked = new TBool(false);
            spiTxData = new TArray<TU32>();
            
        }

        /// <summary>
        /// The arguments are stored without any check that the three flags match the bits of
        /// statusRaw. A caller that sets both is responsible for keeping them consistent.
        /// </summary>
        public RfeFpgaResponse(TU32 spiLoopReg, TU32 fpgaVersion, TU32 statusRaw, TBool statusB0_InternalSyncClockLocked, TBool statusB1_InternalClkFpgaLocked, TBool statusB2_SysLocked, TArray<TU32> spiTxData)
        {
            this.spiLoopReg = spiLoopReg;
            this.fpgaVersion = fpgaVersion;
            this.statusRaw = statusRaw;
            this.statusB0_InternalSyncClockLocked = statusB0_InternalSyncClockLocked;
            this.statusB1_InternalClkFpgaLocked = statusB1_InternalClkFpgaLocked;
            this.statusB2_SysLocked = statusB2_SysLocked;
            this.spiTxData = spiTxData;
            
        }

        [Description("Loop back result (default 0xAABBCCDD).")]
        public TU32 SpiLoopReg
        {
            get { return spiLoopReg; }
            set { spiLoopReg = value; }
        }

        [Description("Version indication (0xBEEF0001 in early protos).")]
        public TU32 FpgaVersion
        {
            get { return fpgaVersion; }
            set { fpgaVersion = value; }
        }

        [Description("Internal Status.")]
        public TU32 StatusRaw
        {
            get { return statusRaw; }
            set { statusRaw = value; }
        }

        [Description("Internal SYNCCLK DCM clock gen locked (10 MHz).")]
        public TBool StatusB0_InternalSyncClockLocked
        {
            get { return statusB0_InternalSyncClockLocked; }
            set { statusB0_InternalSyncClockLocked = value; }
        }

        [Description("Internal CLKFPGA DCM clock gen locked (24 MHz).")]
        public TBool StatusB1_InternalClkFpgaLocked
        {
            get { return statusB1_InternalClkFpgaLocked; }
            set { statusB1_InternalClkFpgaLocked = value; }
        }

        [Description("Combined signal of DCM locked and STATUS bit (0). Note: If sys locked changed from 1 to 0 asserting FPGARST is required.")]
        public TBool StatusB2_SysLocked
        {
            get { return statusB2_SysLocked; }
            set { statusB2_SysLocked = value; }
        }

        [Description("")]
        public TU32[] SpiTxData
        {
            // The getter and setter convert through TArray<TU32> to and from TU32[], so the
            // property type differs from the field type.
            get { return (TU32[])spiTxData; }
            set { spiTxData = (TArray<TU32>)value; }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Zero for every instance, which keeps the hash consistent with Equals across all seven
        /// mutable fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only an exact RfeFpgaResponse is compared field by field. Other types go to
            // base.Equals.
            if (obj.GetType() == typeof(RfeFpgaResponse))
            {
                RfeFpgaResponse comparewith = (RfeFpgaResponse)obj;
                if (!this.spiLoopReg.Equals(comparewith.spiLoopReg))
                {
                    return false;
                }
                if (!this.fpgaVersion.Equals(comparewith.fpgaVersion))
                {
                    return false;
                }
                if (!this.statusRaw.Equals(comparewith.statusRaw))
                {
                    return false;
                }
                // Each status flag is compared separately from statusRaw, so two responses with
                // equal raw status but different flags are unequal.
                if (!this.statusB0_InternalSyncClockLocked.Equals(comparewith.statusB0_InternalSyncClockLocked))
                {
                    return false;
                }
                if (!this.statusB1_InternalClkFpgaLocked.Equals(comparewith.statusB1_InternalClkFpgaLocked))
                {
                    return false;
                }
                if (!this.statusB2_SysLocked.Equals(comparewith.statusB2_SysLocked))
                {
                    return false;
                }
                // The array is compared through TArray's own Equals. If spiTxData on this instance
                // is null, the call throws instead of returning false.
                if (!this.spiTxData.Equals(comparewith.spiTxData))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(RfeFpgaResponse a, RfeFpgaResponse b)
        {
            // The casts to object force reference comparison, which keeps the operator from
            // recursing into itself.
            if (((object)a != null) || ((object)b != null))
            {
                if ((object)a == null)
                {
                    return false;
                }
                return a.Equals(b);
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(RfeFpgaResponse a, RfeFpgaResponse b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				// Write order is the three raw words, then the three flags, then the array.
				// ParseBinaryStream reads exactly this sequence.
				spiLoopReg.ToBinaryStream(writer);
				fpgaVersion.ToBinaryStream(writer);
				statusRaw.ToBinaryStream(writer);
				statusB0_InternalSyncClockLocked.ToBinaryStream(writer);
				statusB1_InternalClkFpgaLocked.ToBinaryStream(writer);
				statusB2_SysLocked.ToBinaryStream(writer);
				spiTxData.ToBinaryStream(writer);
				
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// Reads back into each field in the written order. The array is unpacked last,
				// through the same UnPack entry point as the scalars.
				Globals.UnPack(reader, out spiLoopReg);
				Globals.UnPack(reader, out fpgaVersion);
				Globals.UnPack(reader, out statusRaw);
				Globals.UnPack(reader, out statusB0_InternalSyncClockLocked);
				Globals.UnPack(reader, out statusB1_InternalClkFpgaLocked);
				Globals.UnPack(reader, out statusB2_SysLocked);
				Globals.UnPack(reader, out spiTxData);
				
                Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // The failure is recorded before the rethrow, so Parsed reflects an interrupted
                // parse.
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
}
