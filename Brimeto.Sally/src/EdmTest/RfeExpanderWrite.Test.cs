using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.Mx35Test;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Write one or more expander output pins (name must match Read name).
    /// </summary>
    [Request]
    [Description("Write one or more expander output pins (name must match Read name).")]
    public class RfeExpanderWrite_Request : DeviceRequest<RfeExpanderWrite_Request>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 9;
        #endregion

        #region Variables
        /// <summary>
        /// One request sets one output pin; several pins need several requests.
        /// </summary>
        Max7324OutputId outputId;
        IoPinStatus activation;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeExpanderWrite_Request
        /// </summary>
        public RfeExpanderWrite_Request()
        {
            // A default request targets output O0 and sets it NotActive.
            this.outputId = Max7324OutputId.O0;
            this.activation = IoPinStatus.NotActive;
        }

        /// <summary>
        /// Constructor for RfeExpanderWrite_Request
        /// </summary>
        public RfeExpanderWrite_Request(Max7324OutputId outputId, IoPinStatus activation)
        {
            this.outputId = outputId;
            this.activation = activation;
        }
        #endregion
        #region DeviceParameters
        [Description(null)]
        public Max7324OutputId OutputId
        {
            get { return this.outputId; }
            set { this.outputId = value; }
        }

        [Description(null)]
        public IoPinStatus Activation
        {
            get { return this.activation; }
            set { this.activation = value; }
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
                return 9;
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
                return "RfeExpanderWrite";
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

                // The output id goes first and the activation state second; parsing relies on this
                // order.
                CalrivoSerializeRoot.WriteEnum(this.outputId, writer);
                CalrivoSerializeRoot.WriteEnum(this.activation, writer);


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

                // The cast repeats the generic type already given to ReadEnum and has no effect on
                // the value.
                this.outputId = (Max7324OutputId)CalrivoSerializeRoot.ReadEnum<Max7324OutputId>(reader);
                this.activation = (IoPinStatus)CalrivoSerializeRoot.ReadEnum<IoPinStatus>(reader);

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
    /// Write one or more expander output pins (name must match Read name).
    /// </summary>
    [Response]
    [Description("Write one or more expander output pins (name must match Read name).")]
    public class RfeExpanderWrite_Response : DeviceResponse<RfeExpanderWrite_Response>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 9;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeExpanderWrite_Response
        /// </summary>
        public RfeExpanderWrite_Response()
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
                return 9;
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
                return "RfeExpanderWrite";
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
            // The write response carries no payload.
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
