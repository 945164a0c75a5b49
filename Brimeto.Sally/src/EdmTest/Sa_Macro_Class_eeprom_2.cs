/*
 * Defines request and response message pairs for two EEPROM commands on one device interface. One
 * writes a single data value at a 16-bit address, and the other clears the range between a start
 * address and an end address. Each request writes its fields with ToBinaryStream and reads them
 * back with ParseBinaryStream in the same fixed order, so the two methods must change together.
 * Each response uses its request's function id, name and interface id but carries no payload: it
 * writes nothing and parses as OK without reading any bytes. Parsed records whether the last parse
 * reached its end.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Write request whose payload is the address followed by the data value. Function id 0x55
    /// pairs it with RfeEepromWriteVer2_Response.
    /// </summary>
    [Request]
    [Description("This function support eeprom on rfe-bord with hwinc 3 or higer.")]
    public class RfeEepromWriteVer2_Request : DeviceRequest<RfeEepromWriteVer2_Request>
    {
        /// <summary>
        /// Repeats the literal that Func_Id returns as a separate constant, so changing one without
        /// the other would make them disagree.
        /// </summary>
        public const byte Id = 0x55;

        private TU16 address;
        private TU8 data;

        /// <summary>
        /// Gives both fields fresh instances, so ToBinaryStream has values to write before any
        /// property is set.
        /// </summary>
        public RfeEepromWriteVer2_Request()
            : base()
        {
            address = new TU16();
            data = new TU8();
        }

        /// <summary>
        /// Stores the given values as passed, with no range check on the address.
        /// </summary>
        public RfeEepromWriteVer2_Request(TU16 address, TU8 data)
        {
            this.address = address;
            this.data = data;
        }

        /// <summary>
        /// The 0 - 2047 range is only descriptive text shown in a property grid; the setter accepts
        /// any TU16 without checking it.
        /// </summary>
        [Description("0 - 2047")]
        public TU16 Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        [Description("")]
        public TU8 Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        #region DeviceRequest Implementation
        // Overrides:
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 0x55;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RfeEepromWriteVer2";
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // 0x15 is 21 in decimal, the same interface id that the EdmTest variables return.
            get
            {
                return 0x15;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // Overrides:
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes the address before the data. ParseBinaryStream reads in this same order, so
            // reordering either side would shift the layout on the wire.
            try
            {
                address.ToBinaryStream(writer);
                data.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; nothing is recovered or
                // logged here.
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the order written: address first, then data.
                Globals.UnPack(reader, out address);
                Globals.UnPack(reader, out data);

                // Reached only after both reads succeed. If the stream ends early, the catch below
                // sets ERROR instead.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception)
            {
                // The status is set before rethrowing, so a caller that catches the exception
                // still sees ERROR. If the address read already succeeded, the address field keeps
                // its newly read value, because out writes straight into the field.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Acknowledgement for the write request. It has no fields, so only its ids and name identify
    /// it.
    /// </summary>
    [Response]
    [Description("This function support eeprom on rfe-bord with hwinc 3 or higer.")]
    public class RfeEepromWriteVer2_Response : DeviceResponse<RfeEepromWriteVer2_Response>
    {
        public const byte Id = 0x55;

        public RfeEepromWriteVer2_Response()
            : base()
        {
        }

        #region DeviceResponse Implementation
        // Overrides:
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 0x55;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RfeEepromWriteVer2";
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 0x15;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // Overrides:
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Empty payload: this response writes nothing.
            try
            {

            }
            catch (Exception)
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                // No bytes are consumed, so parsing succeeds on any stream, including an empty
                // one.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Clear request whose payload is StartAddress then EndAddress, two TU16 values. According to
    /// its description, the device fills that range with 0xFF.
    /// </summary>
    [Request]
    [Description("This function support eeprom on rfe-bord with hwinc 3 or higer.\nClear memory, ie write 0xFF between StartAddress and EndAddress.")]
    public class RfeEepromClrVer2_Request : DeviceRequest<RfeEepromClrVer2_Request>
    {
        public const byte Id = 0x56;

        /// <summary>
        /// The code does not check that start is at most end; any pair is sent as given.
        /// </summary>
        private TU16 startAddress;
        private TU16 endAddress;

        public RfeEepromClrVer2_Request()
            : base()
        {
            startAddress = new TU16();
            endAddress = new TU16();
        }

        public RfeEepromClrVer2_Request(TU16 startAddress, TU16 endAddress)
        {
            this.startAddress = startAddress;
            this.endAddress = endAddress;
        }

        /// <summary>
        /// As with Address, the 0 - 2047 text is not enforced by the setter.
        /// </summary>
        [Description("0 - 2047")]
        public TU16 StartAddress
        {
            get
            {
                return startAddress;
            }
            set
            {
                startAddress = value;
            }
        }

        [Description("0 - 2047")]
        public TU16 EndAddress
        {
            get
            {
                return endAddress;
            }
            set
            {
                endAddress = value;
            }
        }

        #region DeviceRequest Implementation
        // Overrides:
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 0x56;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RfeEepromClrVer2";
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 0x15;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // Overrides:

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Start goes first, matching the read order in ParseBinaryStream.
                startAddress.ToBinaryStream(writer);
                endAddress.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out startAddress);
                Globals.UnPack(reader, out endAddress);

                // Reached only after both addresses have been read.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception)
            {
                // If the end address read fails, startAddress already holds its new value when the
                // status becomes ERROR.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Acknowledgement for the clear request, paired with it by function id 0x56.
    /// </summary>
    [Response]
    [Description("This function support eeprom on rfe-bord with hwinc 3 or higer.\nClear memory, ie write 0xFF between StartAddress and EndAddress.")]
    public class RfeEepromClrVer2_Response : DeviceResponse<RfeEepromClrVer2_Response>
    {
        public const byte Id = 0x56;

        public RfeEepromClrVer2_Response()
            : base()
        {
        }

        #region DeviceResponse Implementation

        // Overrides:
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 0x56;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RfeEepromClrVer2";
            }
        }

        // Overrides:
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 0x15;
            }
        }

        // Overrides:
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // Overrides:
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {

            }
            catch (Exception)
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                // Succeeds without reading any bytes.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }
}
