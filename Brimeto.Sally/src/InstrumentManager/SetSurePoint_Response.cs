using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Enable and disable SurePoint
    /// </summary>
    [Response]
    [Description("Enable and disable SurePoint")]
    public class SetSurePoint_Response : DeviceResponse<SetSurePoint_Response>
    {
    #region Declarations

        /// <summary>
        /// Must equal SetSurePoint_Request.Id so the reply is routed to the request that caused it.
        /// </summary>
        public const byte Id = 26;
#endregion
#region Constructors
        public SetSurePoint_Response()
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
        public override string Func_Name { get { return "SetSurePoint"; } }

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
            // The acknowledgement has no body; success is carried by the frame itself, not by any
            // field written here.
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
   // Nothing is read, so a reply of any length is accepted as parsed; count is not checked.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Recorded before rethrowing so the failure state survives even if a caller
                // swallows the exception.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
