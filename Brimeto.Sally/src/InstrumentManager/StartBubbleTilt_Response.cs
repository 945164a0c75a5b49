using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Starts the stream of bubble tilt values
    /// </summary>
    [Response]
    [Description("Starts the stream of bubble tilt values")]
    public class StartBubbleTilt_Response : DeviceResponse<StartBubbleTilt_Response>
    {
    #region Declarations

        /// <summary>
        /// Matches StartBubbleTilt_Request.Id; this is only the acknowledgement that streaming has
        /// started.
        /// </summary>
        public const byte Id = 30;
#endregion
#region Constructors
        public StartBubbleTilt_Response()
        {
        }

#endregion
#region Properties

        /// <summary>Gets a value indicating whether this is an internal command request/response.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>Gets the function Id.</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        /// <summary>Gets the function name.</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "StartBubbleTilt"; } }

        /// <summary>Gets the interface the function belongs to.</summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 14; } }

        /// <summary> function default time out, this must be part of the base class </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
#endregion
#region Methods

        /// <summary>
        /// Converts this response to a byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The acknowledgement carries no body; streamed tilt values are not encoded here.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
            }
        }


        /// <summary>
        /// Parses the binary stream and initializes the properties of this response.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The buffer bytes count (used for an additional control).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
           try
            {
   // Nothing to read, so any payload length is accepted as parsed.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Kept consistent with the rethrown exception for status-checking callers.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
