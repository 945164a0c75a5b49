/*
 * Defines the message pair for a generic I2C read. The request names the bus, device address, byte
 * count and whether to read with a restart. The response repeats bus, address and length, and adds
 * a status code and the bytes read. Both classes report function id 26 and interface id 47. In
 * each class ToBinaryStream and ParseBinaryStream handle the fields in the same order, with the
 * bus enum first, so the field order is the wire format.
 */
namespace Brimeto.Sally.Mx35Test
{
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

    /// <summary>
    /// Generic I2C read
    /// </summary>
    [Description("Generic I2C read")]
    [Request]
    public class I2cRead_Request : DeviceRequest<I2cRead_Request>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 26;
        I2cBus bus;
        TU8 addr;
        TU8 length;
        TBool withRestart;


        /// <summary>
        /// By default the request targets the on-board bus at address 0, reads 0 bytes and uses no
        /// restart, so Addr and Length must be set before the request is useful.
        /// </summary>
        public I2cRead_Request()
        {
            this.bus = I2cBus.I2cOnBoard;
            this.addr = new TU8(0);
            this.length = new TU8(0);
            this.withRestart = new TBool(false);
        }

        public I2cRead_Request(I2cBus bus, TU8 addr, TU8 length, TBool withRestart)
        {
            this.bus = bus;
            this.addr = addr;
            this.length = length;
            this.withRestart = withRestart;
        }

        [Description("Bus to use.")]
        public I2cBus Bus
        {
            get { return this.bus; }
            set { this.bus = value; }
        }

        [Description("Address of device to read from.")]
        public TU8 Addr
        {
            get { return this.addr; }
            set { this.addr = value; }
        }

        [Description("Number of bytes to read from device.")]
        public TU8 Length
        {
            get { return this.length; }
            set { this.length = value; }
        }

        [Description("Read operation with restart.")]
        public TBool WithRestart
        {
            get { return this.withRestart; }
            set { this.withRestart = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 26; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "I2cRead"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The wire order is bus, address, length, restart flag. ParseBinaryStream reads
                // them in that order, so a change on one side must be made on the other.
                CalrivoSerializeRoot.WriteEnum<I2cBus>(this.bus, writer);
                this.addr.ToBinaryStream(writer);
                this.length.ToBinaryStream(writer);
                this.withRestart.ToBinaryStream(writer);
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The enum is read with the helper that matches WriteEnum, then the three scalar
                // fields in write order.
                this.bus = CalrivoSerializeRoot.ReadEnum<I2cBus>(reader);
                Globals.UnPack(reader, out this.addr);
                Globals.UnPack(reader, out this.length);
                Globals.UnPack(reader, out this.withRestart);

                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                // Marks the failure before rethrowing. Fields read before the exception keep their
                // new values.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }

    /// <summary>
    /// Generic I2C read
    /// </summary>
    [Description("Generic I2C read")]
    [Response]
    public class I2cRead_Response : DeviceResponse<I2cRead_Response>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 26;
        /// <summary>
        /// Bus, address and length are sent back with the result, so a response can be matched to
        /// the read it answers. The caller should check Status against 0 before using Data.
        /// </summary>
        I2cBus bus;
        TU8 addr;
        TU8 length;
        TS32 status;
        TArray<TU8> data;


        /// <summary>
        /// All five fields start with values, so a default response can be serialized with an empty
        /// data array.
        /// </summary>
        public I2cRead_Response()
        {
            this.bus = I2cBus.I2cOnBoard;
            this.addr = new TU8(0);
            this.length = new TU8(0);
            this.status = new TS32(0);
            this.data = new TArray<TU8>();
        }

        public I2cRead_Response(I2cBus bus, TU8 addr, TU8 length, TS32 status, TArray<TU8> data)
        {
            this.bus = bus;
            this.addr = addr;
            this.length = length;
            this.status = status;
            this.data = data;
        }

        [Description("Bus used.")]
        public I2cBus Bus
        {
            get { return this.bus; }
            set { this.bus = value; }
        }

        [Description("Address used.")]
        public TU8 Addr
        {
            get { return this.addr; }
            set { this.addr = value; }
        }

        [Description("Number of bytes read.")]
        public TU8 Length
        {
            get { return this.length; }
            set { this.length = value; }
        }

        [Description("Status for operation (0 indicates OK).")]
        public TS32 Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// Exposed as a plain array while stored as TArray&lt;TU8&gt;. The getter and setter
        /// compile only because conversions exist between the two types.
        /// </summary>
        [Description(null)]
        public TU8[] Data
        {
            get { return this.data; }
            set { this.data = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 26; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "I2cRead"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The wire order is bus, address, length, status, data. The variable-length array
                // comes last, after every fixed field.
                CalrivoSerializeRoot.WriteEnum<I2cBus>(this.bus, writer);
                this.addr.ToBinaryStream(writer);
                this.length.ToBinaryStream(writer);
                this.status.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads the five fields in write order. Data is unpacked last, so a failure there
                // still leaves the earlier fields filled before Parsed is set to Error.
                this.bus = CalrivoSerializeRoot.ReadEnum<I2cBus>(reader);
                Globals.UnPack(reader, out this.addr);
                Globals.UnPack(reader, out this.length);
                Globals.UnPack(reader, out this.status);
                Globals.UnPack(reader, out this.data);

                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }


}
