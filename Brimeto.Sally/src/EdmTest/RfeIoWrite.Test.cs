using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Write IO.
    /// </summary>
    [Request]
    public class RfeIoWrite_Request : DeviceRequest<RfeIoWrite_Request>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 4;
        #endregion

        #region Variables
        /// <summary>
        /// Pin is written first and the on/off flag second; a change to either side of this order
        /// breaks the exchange with the device.
        /// </summary>
        EdmIoPinId pin;
        TBool on;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeIoWrite_Request
        /// </summary>
        public RfeIoWrite_Request()
        {
            // A default request names pin None and off, so one sent unchanged names no real pin.
            this.pin = EdmIoPinId.None;
            this.on = new TBool(false);
        }

        /// <summary>
        /// Constructor for RfeIoWrite_Request
        /// </summary>
        public RfeIoWrite_Request(EdmIoPinId pin, TBool on)
        {
            this.pin = pin;
            this.on = on;
        }
        #endregion
        #region DeviceParameters
        [Description(null)]
        public EdmIoPinId Pin
        {
            get { return this.pin; }
            set { this.pin = value; }
        }

        [Description(null)]
        public TBool On
        {
            get { return this.on; }
            set { this.on = value; }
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
                return 4;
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
                return "RfeIoWrite";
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

                CalrivoSerializeRoot.WriteEnum(this.pin, writer);
                // TBool writes itself, so its wire size is set by that type, not here.
                this.on.ToBinaryStream(writer);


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

                // The enum is read back in the same position it was written, before the flag.
                this.pin = (EdmIoPinId)CalrivoSerializeRoot.ReadEnum<EdmIoPinId>(reader);
                Globals.UnPack(reader, out this.on);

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
    /// Write IO.
    /// </summary>
    [Response]
    public class RfeIoWrite_Response : DeviceResponse<RfeIoWrite_Response>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 4;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeIoWrite_Response
        /// </summary>
        public RfeIoWrite_Response()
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
                return 4;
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
                return "RfeIoWrite";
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
