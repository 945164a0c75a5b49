using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Read all IO for RFE.
    /// </summary>
    [Request]
    [Description("Read all IO for RFE.")]
    public class RfeIoRead_Request : DeviceRequest<RfeIoRead_Request>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 3;
        #endregion

        #region Variables
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeIoRead_Request
        /// </summary>
        public RfeIoRead_Request()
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
                return 3;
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
                return "RfeIoRead";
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


    /// <summary>
    /// Read all IO for RFE.
    /// </summary>
    [Response]
    [Description("Read all IO for RFE.")]
    public class RfeIoRead_Response : DeviceResponse<RfeIoRead_Response>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 3;
        #endregion

        #region Variables
        /// <summary>
        /// The pin list is serialized as one array, so its length travels with the data inside the
        /// array encoding.
        /// </summary>
        TArray<IoPin> ioPins;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeIoRead_Response
        /// </summary>
        public RfeIoRead_Response()
        {
            // Starts as an empty array so serializing a default response writes an empty list
            // instead of failing on null.
            this.ioPins = new TArray<IoPin>();
        }

        /// <summary>
        /// Constructor for RfeIoRead_Response
        /// </summary>
        public RfeIoRead_Response(TArray<IoPin> ioPins)
        {
            // The given array is kept as passed, so later changes to it by the caller show up in
            // this response.
            this.ioPins = ioPins;
        }
        #endregion
        #region DeviceParameters
        [Description(null)]
        public IoPin[] IoPins
        {
            // The field is a TArray but the property exposes a plain array, which relies on
            // conversions between the two types.
            get { return this.ioPins; }
            set { this.ioPins = value; }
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
                return 3;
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
                return "RfeIoRead";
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



                // A response built with a null array throws here, and the rethrow passes the error
                // on unchanged.
                ioPins.ToBinaryStream(writer);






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



                // Unpacking replaces the whole field, so any pins set before parsing are
                // discarded.
                Globals.UnPack(reader, out this.ioPins);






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
