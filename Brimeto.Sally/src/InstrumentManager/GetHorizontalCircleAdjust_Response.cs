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
    [Response]
    [Description("Gets the zero reference of the horizontal angle.")]

    public class GetHorizontalCircleAdjust_Response : DeviceResponse<GetHorizontalCircleAdjust_Response>
    {
    #region Declarations

        /// <summary>
        /// Pairs with GetHorizontalCircleAdjust_Request; it carries the same single-angle layout as
        /// the Set request.
        /// </summary>
        public const byte Id = 29;
/// <summary>
/// Holds the same quantity SetHorizontalCircleAdjust_Request sends: one TD64 in radians.
/// </summary>
private TD64 haDeltaRadians;
#endregion
#region Constructors
        public GetHorizontalCircleAdjust_Response()
        {
        // A default TD64 lets a new instance serialize before a value is parsed or assigned.
        haDeltaRadians = new TD64();

        }
        public GetHorizontalCircleAdjust_Response(TD64 haDeltaRadians)
        {
            // Stored as given; no range or null check is made.
            this.haDeltaRadians = haDeltaRadians;
        }

#endregion
#region Properties

        /// <summary>The difference between the user suppliedHA and the instrument (fixed) HA. This will be a positive delta value in Radians</summary>
        [Description("The difference between the user suppliedHA and the instrument (fixed) HA. This will be a positive delta value in Radians")]
        public TD64 HaDeltaRadians
        {
            get { return haDeltaRadians; }
            set { haDeltaRadians = value; }
        }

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
        /// Converts this response to a byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The body is one TD64, the same layout as the Set request, and must match the single
            // UnPack below.
            try
            {
            ((DeviceValueType)haDeltaRadians).ToBinaryStream(writer);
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
            // Replaces the field only when a full TD64 is available in the stream.
            Globals.UnPack<TD64>(reader, out haDeltaRadians);
            // Reached only after a complete read, so a short payload never reports success.
            Parsed = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Status is set before rethrowing so callers checking Parsed see the failure.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
