using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;
namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Set what kind of data Im should send to Ccb (instrument direction, distance etc). Replaced by SetVideoDistanceMode.
    /// </summary>
    [Response]
    [Description("Set what kind of data Im should send to Ccb (instrument direction, distance etc). Replaced by SetVideoDistanceMode.")]
    [Obsolete]
    public class SetCameraTransformMode_Response : DeviceResponse<SetCameraTransformMode_Response>
    {
    #region Declarations

        /// <summary>
        /// Shares Id 32 with the obsolete request; both carry the Obsolete attribute, so using them
        /// raises compiler warnings.
        /// </summary>
        public const byte Id = 32;
#endregion
#region Constructors
        public SetCameraTransformMode_Response()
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
        public override string Func_Name { get { return "SetCameraTransformMode"; } }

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
            // The acknowledgement has no body; the chosen mode is not echoed back.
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
   // Nothing is read, so parsing always succeeds and count is ignored.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Failure is recorded before rethrowing for status-checking callers.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
