using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Sets the zero reference of the horizontal angle.
    /// </summary>
    [Response]
    [Description("Sets the zero reference of the horizontal angle.")]
    public class SetHorizontalCircleAdjust_Response : DeviceResponse<SetHorizontalCircleAdjust_Response>
    {
    #region Declarations

        /// <summary>
        /// Must equal SetHorizontalCircleAdjust_Request.Id so the acknowledgement pairs with its
        /// request.
        /// </summary>
        public const byte Id = 28;
#endregion
#region Constructors
        public SetHorizontalCircleAdjust_Response()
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
        public override string Func_Name { get { return "SetHorizontalCircleAdjust"; } }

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
            // Only an acknowledgement; no echo of the delta is written.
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
   // Nothing to read, so parsing always succeeds and count is ignored.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Keeps Parsed in line with the exception for callers that check it rather than
                // catching.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
