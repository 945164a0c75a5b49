using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Read RF board. EEPROM
    /// </summary>
    [Request]
    public class RfeEepromRead_Request : DeviceRequest<RfeEepromRead_Request>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 5;
        #endregion

        #region Variables
        /// <summary>
        /// The read range is two single bytes, so both addresses are limited to 0 to 255.
        /// </summary>
        TU8 startAddress;
        TU8 endAddress;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeEepromRead_Request
        /// </summary>
        public RfeEepromRead_Request()
        {
            // A default request asks for addresses 0 to 0.
            this.startAddress = new TU8(0);
            this.endAddress = new TU8(0);
        }

        /// <summary>
        /// Constructor for RfeEepromRead_Request
        /// </summary>
        public RfeEepromRead_Request(TU8 startAddress, TU8 endAddress)
        {
            this.startAddress = startAddress;
            this.endAddress = endAddress;
        }
        #endregion
        #region DeviceParameters
        [Description("Start address to read from (0-255).")]
        public TU8 StartAddress
        {
            get { return this.startAddress; }
            set { this.startAddress = value; }
        }

        /// <summary>
        /// No check is made here that the end address is not below the start address; the device
        /// gets whatever values are set.
        /// </summary>
        [Description(null)]
        public TU8 EndAddress
        {
            get { return this.endAddress; }
            set { this.endAddress = value; }
        }

        /// <summary>
        /// Internal function. 
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Internal. Not visible in spec-tool. The function id used in Sally. 
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Internal. The function name used in Sally.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RfeEepromRead";
            }
        }

        /// <summary>
        /// Internal. The interface id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }

        /// <summary>
        /// Internal. Time out in ms for the request/response.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 000;
            }
        }
        #endregion


        /// <summary>
        /// Function to create binary stream
        /// </summary>
        /// <param name="writer">Output</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {

                // Start goes before end on the wire, and parsing reads them in the same order.
                this.startAddress.ToBinaryStream(writer);
                this.endAddress.ToBinaryStream(writer);


            }
            catch (System.Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Function to parse binary to user readable
        /// </summary>
        /// <param name="reader">Input</param>
        /// <param name="count">Number of bytes in stream</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                Globals.UnPack(reader, out this.startAddress);
                Globals.UnPack(reader, out this.endAddress);

                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }// class


    /// <summary>
    /// Read RF board. EEPROM
    /// </summary>
    [Response]
    public class RfeEepromRead_Response : DeviceResponse<RfeEepromRead_Response>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 5;
        #endregion

        #region Variables
        /// <summary>
        /// The data comes back as an array of bytes, one TU8 per EEPROM location read.
        /// </summary>
        TArray<TU8> eepromData;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeEepromRead_Response
        /// </summary>
        public RfeEepromRead_Response()
        {
            // Starts empty so a default response serializes to an empty array rather than failing
            // on null.
            this.eepromData = new TArray<TU8>();
        }

        /// <summary>
        /// Constructor for RfeEepromRead_Response
        /// </summary>
        public RfeEepromRead_Response(TArray<TU8> eepromData)
        {
            this.eepromData = eepromData;
        }
        #endregion
        #region DeviceParameters
        /// <summary>
        /// Array with data read.
        /// </summary>
        [Description("Array with data read.")]
        public TU8[] EepromData
        {
            // The field is a TArray but the property exposes TU8[], which relies on conversions
            // between the two types.
            get { return this.eepromData; }
            set { this.eepromData = value; }
        }

        /// <summary>
        /// Internal function. 
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Internal. Not visible in spec-tool. The function id used in Sally. 
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Internal. The function name used in Sally.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RfeEepromRead";
            }
        }

        /// <summary>
        /// Internal. The interface id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }

        /// <summary>
        /// Internal. Time out in ms for the request/response.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 000;
            }
        }
        #endregion


        /// <summary>
        /// Function to create binary stream
        /// </summary>
        /// <param name="writer">Output</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {



                this.eepromData.ToBinaryStream(writer);






            }
            catch (System.Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Function to parse binary to user readable
        /// </summary>
        /// <param name="reader">Input</param>
        /// <param name="count">Number of bytes in stream</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {



                // The array length is taken from the stream, not from the requested address range,
                // so the two are not checked against each other.
                Globals.UnPack(reader, out this.eepromData);





                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }// class


}// namespace
