using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Read current expander status.
    /// </summary>
    [Request]
    [Description("Read current expander status.")]
    public class RfeExpanderRead_Request : DeviceRequest<RfeExpanderRead_Request>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 8;
        #endregion

        #region Variables
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeExpanderRead_Request
        /// </summary>
        public RfeExpanderRead_Request()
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
                return 8;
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
                return "RfeExpanderRead";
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
    /// Read current expander status.
    /// </summary>
    [Response]
    [Description("Read current expander status.")]
    public class RfeExpanderRead_Response : DeviceResponse<RfeExpanderRead_Response>
    {
        #region ID
        /// <summary>
        /// The function id used in Sally.
        /// </summary>
        public const byte Id = 8;
        #endregion

        #region Variables
        /// <summary>
        /// Inputs and outputs are two separate arrays on the wire, with inputs first.
        /// </summary>
        TArray<Max7324Input> inputs;
        TArray<Max7324Output> outputs;
        #endregion

        #region Init
        /// <summary>
        /// Constructor for RfeExpanderRead_Response
        /// </summary>
        public RfeExpanderRead_Response()
        {
            // Both arrays start empty so a default response serializes without failing on null.
            this.inputs = new TArray<Max7324Input>();
            this.outputs = new TArray<Max7324Output>();
        }

        /// <summary>
        /// Constructor for RfeExpanderRead_Response
        /// </summary>
        public RfeExpanderRead_Response(TArray<Max7324Input> inputs, TArray<Max7324Output> outputs)
        {
            // The given arrays are kept as passed, so later changes to them by the caller show up
            // in this response.
            this.inputs = inputs;
            this.outputs = outputs;
        }
        #endregion
        #region DeviceParameters
        [Description(null)]
        public Max7324Input[] Inputs
        {
            get { return this.inputs; }
            set { this.inputs = value; }
        }

        [Description(null)]
        public Max7324Output[] Outputs
        {
            get { return this.outputs; }
            set { this.outputs = value; }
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
                return 8;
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
                return "RfeExpanderRead";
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



                // Inputs must be written before outputs to match the read order in
                // ParseBinaryStream.
                this.inputs.ToBinaryStream(writer);
                this.outputs.ToBinaryStream(writer);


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



                // The inputs array is read in full before the outputs array begins, so a wrong
                // length in the first array shifts everything after it.
                Globals.UnPack(reader, out this.inputs);
                Globals.UnPack(reader, out this.outputs);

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
