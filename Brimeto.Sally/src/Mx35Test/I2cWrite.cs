/*
 * Defines the message pair for a generic I2C write. The request names the bus and device address,
 * carries the bytes to send, and has a flag that leaves off the stop condition. The response
 * repeats bus and address and reports the number of bytes written and a status code. Both classes
 * report function id 25 and interface id 47. In each class the bus enum is written and read first
 * and the other fields follow in a fixed order shared by ToBinaryStream and ParseBinaryStream.
 */
namespace Brimeto.Sally.Mx35Test
{
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

    /// <summary>
    /// Generic I2C write
    /// </summary>
    [Description("Generic I2C write")]
    [Request]
    public class I2cWrite_Request : DeviceRequest<I2cWrite_Request>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 25;
        I2cBus bus;
        TU8 addr;
        TArray<TU8> data;
        TBool noStop;


        /// <summary>
        /// A default write goes to address 0 on the on-board bus with no data and ends with a stop,
        /// because noStop is false.
        /// </summary>
        public I2cWrite_Request()
        {
            this.bus = I2cBus.I2cOnBoard;
            this.addr = new TU8(0);
            this.data = new TArray<TU8>();
            this.noStop = new TBool(false);
        }

        /// <summary>
        /// Stores the arguments as given; the data array is not checked for length here.
        /// </summary>
        public I2cWrite_Request(I2cBus bus, TU8 addr, TArray<TU8> data, TBool noStop)
        {
            this.bus = bus;
            this.addr = addr;
            this.data = data;
            this.noStop = noStop;
        }

        [Description("Bus to use.")]
        public I2cBus Bus
        {
            get { return this.bus; }
            set { this.bus = value; }
        }

        [Description("Address of device to write to.")]
        public TU8 Addr
        {
            get { return this.addr; }
            set { this.addr = value; }
        }

        /// <summary>
        /// Exposed as a plain array while stored as TArray&lt;TU8&gt;, which relies on conversions
        /// between the two types.
        /// </summary>
        [Description("Data to write.")]
        public TU8[] Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        [Description("Don't send stop (to be able to continue w read).")]
        public TBool NoStop
        {
            get { return this.noStop; }
            set { this.noStop = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 25; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "I2cWrite"; }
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
                // The wire order is bus, address, data, noStop. Here the variable-length array
                // sits before the flag, unlike I2cRead where only scalars precede its flag.
                // ParseBinaryStream must keep the same order.
                CalrivoSerializeRoot.WriteEnum<I2cBus>(this.bus, writer);
                this.addr.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
                this.noStop.ToBinaryStream(writer);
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
                // Reads the fields in write order. The flag comes only after the array has been
                // unpacked.
                this.bus = CalrivoSerializeRoot.ReadEnum<I2cBus>(reader);
                Globals.UnPack(reader, out this.addr);
                Globals.UnPack(reader, out this.data);
                Globals.UnPack(reader, out this.noStop);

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
    /// Generic I2C write
    /// </summary>
    [Description("Generic I2C write")]
    [Response]
    public class I2cWrite_Response : DeviceResponse<I2cWrite_Response>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 25;
        /// <summary>
        /// Bus and address are sent back so a response can be matched to its write. Length is the
        /// count of bytes written and can be compared with the request's Data length, and Status
        /// should be checked against 0.
        /// </summary>
        I2cBus bus;
        TU8 addr;
        TU8 length;
        TS32 status;


        /// <summary>
        /// All four fields start with values, so a default response serializes without further
        /// setup.
        /// </summary>
        public I2cWrite_Response()
        {
            this.bus = I2cBus.I2cOnBoard;
            this.addr = new TU8(0);
            this.length = new TU8(0);
            this.status = new TS32(0);
        }

        public I2cWrite_Response(I2cBus bus, TU8 addr, TU8 length, TS32 status)
        {
            this.bus = bus;
            this.addr = addr;
            this.length = length;
            this.status = status;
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

        [Description("Number of bytes written.")]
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


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 25; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "I2cWrite"; }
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
                // The wire order is bus, address, length, status, with no variable-length field.
                // ParseBinaryStream reads the same sequence.
                CalrivoSerializeRoot.WriteEnum<I2cBus>(this.bus, writer);
                this.addr.ToBinaryStream(writer);
                this.length.ToBinaryStream(writer);
                this.status.ToBinaryStream(writer);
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
                // Reads the four fields in write order. Parsed is set to Complete only after the
                // status field has been read.
                this.bus = CalrivoSerializeRoot.ReadEnum<I2cBus>(reader);
                Globals.UnPack(reader, out this.addr);
                Globals.UnPack(reader, out this.length);
                Globals.UnPack(reader, out this.status);

                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                // Records the failure before the bare rethrow, which keeps the stack trace.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }


}
