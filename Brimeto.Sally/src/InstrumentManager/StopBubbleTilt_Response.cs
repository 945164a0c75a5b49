using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Stops an ongoing bubble tilt streaming, returns successfull even if not running
    /// </summary>
    [Response]
    [Description("Stops an ongoing bubble tilt streaming, returns successfull even if not running")]
    public class StopBubbleTilt_Response : DeviceResponse<StopBubbleTilt_Response>
    {
    #region Declarations

        /// <summary>
        /// Matches StopBubbleTilt_Request.Id; the reply is a plain acknowledgement.
        /// </summary>
        public const byte Id = 31;
#endregion
#region Constructors
        public StopBubbleTilt_Response()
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
        public override string Func_Name { get { return "StopBubbleTilt"; } }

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
            // Nothing is written; the reply only confirms the stop.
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
   // No fields are read, so parsing always succeeds whatever count is.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Status is set before rethrowing for callers that read Parsed.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
