using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Gets the zero reference of the horizontal angle.
    /// </summary>
    [Request]
    [Description("Gets the zero reference of the horizontal angle.")]
    public class GetHorizontalCircleAdjust_Request : DeviceRequest<GetHorizontalCircleAdjust_Request>
    {
    #region Declarations

        /// <summary>
        /// Reads the value set by Id 28; the reply is GetHorizontalCircleAdjust_Response with the
        /// same Id 29.
        /// </summary>
        public const byte Id = 29;
#endregion
#region Constructors
        public GetHorizontalCircleAdjust_Request()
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
        public override string Func_Name { get { return "GetHorizontalCircleAdjust"; } }

        /// <summary>Gets the interface the function belongs to.</summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 14; } }

        /// <summary> function default time out, this must be part of the base class </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
#endregion
#region Methods

        /// <summary>
        /// Converts this request to a byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The request carries no parameters, so the body is empty.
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
        /// Parses the binary stream and initializes the properties of this request.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The buffer bytes count (used for an additional control).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
           // No fields, so parsing always succeeds; count is not checked.
           try
            {
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Failure is recorded before rethrowing so the status survives a caught exception.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
