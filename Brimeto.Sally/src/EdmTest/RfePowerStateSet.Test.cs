using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Set power state on RFE board
    /// </summary>
    [Request]
    [Description("Set power state on RFE board")]
    public class RfePowerStateSet_Request : DeviceRequest<RfePowerStateSet_Request>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 1;
        #endregion

        #region Variables
        /// <summary>
        /// Power state is held as an enum and goes on the wire through the shared enum writer, so
        /// its encoded width is set by that writer, not here.
        /// </summary>
        RfePowerState state;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfePowerStateSet_Request
        /// </summary>
        public RfePowerStateSet_Request()
        {
            // A new request starts at Invalid, so a request sent without setting State carries the
            // Invalid value rather than a real power state.
            this.state = RfePowerState.Invalid;
        }

        /// <summary>
        /// Constructor for RfePowerStateSet_Request
        /// </summary>
        public RfePowerStateSet_Request(RfePowerState state)
        {
            this.state = state;
        }
        #endregion

        #region DeviceParameters
        [Description("State to set.")]
        public RfePowerState State
        {
            get { return this.state; }
            set { this.state = value; }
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
                // This must stay equal to the Id constant above and to the response's Func_Id,
                // because request and response are paired by this number within interface 21.
                return 1;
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
                return "RfePowerStateSet";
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
                // Every message in this set uses interface 21; changing it on one side alone would
                // route the request to a different interface.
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
                // The timeout is zero milliseconds for every message here, so any waiting limit
                // must come from the caller or the base class.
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

                // The field order written here must match the order read in ParseBinaryStream,
                // since the stream carries no field names.
                CalrivoSerializeRoot.WriteEnum(this.state, writer);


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

                // Reading consumes only the enum; the count argument is not used to check that the
                // whole payload was read.
                this.state = CalrivoSerializeRoot.ReadEnum<RfePowerState>(reader);

                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Parsed is marked Failed before rethrowing, so a caller that catches the
                // exception can still see that this object holds partial data.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }// class


    /// <summary>
    /// Set power state on RFE board
    /// </summary>
    [Response]
    [Description("Set power state on RFE board")]
    public class RfePowerStateSet_Response : DeviceResponse<RfePowerStateSet_Response>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 1;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfePowerStateSet_Response
        /// </summary>
        public RfePowerStateSet_Response()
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
                return 1;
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
                return "RfePowerStateSet";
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
            // The response carries no payload, so an empty body on the wire is the whole message.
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




                // With nothing to read, parsing always succeeds, whatever count says.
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
