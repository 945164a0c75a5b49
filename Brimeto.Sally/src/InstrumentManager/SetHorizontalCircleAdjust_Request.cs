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
    [Request]
    [Description("Sets the zero reference of the horizontal angle.")]
    public class SetHorizontalCircleAdjust_Request : DeviceRequest<SetHorizontalCircleAdjust_Request>
    {
    #region Declarations

        /// <summary>
        /// Setting uses Id 28 and reading uses Id 29, both under interface 14.
        /// </summary>
        public const byte Id = 28;
/// <summary>
/// An angle in radians sent as a single TD64; per the description it is expected to be positive,
/// but nothing here enforces that.
/// </summary>
private TD64 haDeltaRadians;
#endregion
#region Constructors
        public SetHorizontalCircleAdjust_Request()
        {
        // Defaults to a new TD64 so an unset request still serializes one value instead of failing
        // on null.
        haDeltaRadians = new TD64();

        }
        public SetHorizontalCircleAdjust_Request(TD64 haDeltaRadians)
        {
            // Stored without range checking; a negative or out-of-range delta is passed to the
            // instrument as given.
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
        /// Converts this request to a byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The payload is exactly one TD64, matching the single UnPack in ParseBinaryStream.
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
        /// Parses the binary stream and initializes the properties of this request.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The buffer bytes count (used for an additional control).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
           try
            {
            // Overwrites the field only when a full value is read; otherwise the catch marks the
            // request as failed.
            Globals.UnPack<TD64>(reader, out haDeltaRadians);
            // Set after the read so that a truncated stream never reports success.
            Parsed = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Failure is recorded before rethrowing so the status stays accurate for callers
                // that check it.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
