using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// This function support eeprom on rfe-bord with hwinc 2 or lower.
    /// </summary>
    [Request]
    [Description("This function support eeprom on rfe-bord with hwinc 2 or lower.")]
    public class RfeEepromWrite_Request : DeviceRequest<RfeEepromWrite_Request>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 6;
        #endregion

        #region Variables
        /// <summary>
        /// A write covers a single byte at a single address, so larger blocks need one request per
        /// byte.
        /// </summary>
        TU8 address;
        TU8 data;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeEepromWrite_Request
        /// </summary>
        public RfeEepromWrite_Request()
        {
            // A default request writes 0 to address 0.
            this.address = new TU8(0);
            this.data = new TU8(0);
        }

        /// <summary>
        /// Constructor for RfeEepromWrite_Request
        /// </summary>
        public RfeEepromWrite_Request(TU8 address, TU8 data)
        {
            this.address = address;
            this.data = data;
        }
        #endregion
        #region DeviceParameters
        [Description("Address to write.")]
        public TU8 Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        [Description("Data to write.")]
        public TU8 Data
        {
            get { return this.data; }
            set { this.data = value; }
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
                return 6;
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
                return "RfeEepromWrite";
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

                // Address must go before data; swapping these lines would write the value to the
                // wrong location.
                this.address.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);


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

                // Reads back in the same address-then-data order used when writing.
                Globals.UnPack(reader, out this.address);
                Globals.UnPack(reader, out this.data);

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
    /// This function support eeprom on rfe-bord with hwinc 2 or lower.
    /// </summary>
    [Response]
    [Description("This function support eeprom on rfe-bord with hwinc 2 or lower.")]
    public class RfeEepromWrite_Response : DeviceResponse<RfeEepromWrite_Response>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 6;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeEepromWrite_Response
        /// </summary>
        public RfeEepromWrite_Response()
        {
        }

        #endregion

        #region DeviceParameters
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
                return 6;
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
                return "RfeEepromWrite";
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
            // The response is only an acknowledgement and carries no bytes.
            try
            {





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
