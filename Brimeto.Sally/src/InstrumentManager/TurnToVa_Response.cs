using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Turns to the specified vertical angle and keeps the current horizontal angle. TurnToComplete is sent when positioning is done.
    /// </summary>
    [Response]
    [Description("Turns to the specified vertical angle and keeps the current horizontal angle. TurnToComplete is sent when positioning is done.")]
    public class TurnToVa_Response : DeviceResponse<TurnToVa_Response>
    {
    #region Declarations

        /// <summary>
        /// Pairs with a request of the same Id and interface 14; the Id must match the instrument's
        /// function number, so changing it breaks matching of replies to requests.
        /// </summary>
        public const byte Id = 25;
#endregion
#region Constructors
        public TurnToVa_Response()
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
        public override string Func_Name { get { return "TurnToVa"; } }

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
            // The reply carries no payload, so nothing is written and an empty body is the
            // expected encoding.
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
   // With no fields to read, parsing always succeeds regardless of count; any extra bytes in the
   // buffer are left unread.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Marking failure before rethrowing lets callers that inspect Parsed see the
                // outcome even when the exception is handled higher up.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
