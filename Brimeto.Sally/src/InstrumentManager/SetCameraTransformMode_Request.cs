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
    [Request]
    [Description("Set what kind of data Im should send to Ccb (instrument direction, distance etc). Replaced by SetVideoDistanceMode.")]
    [Obsolete]
    public class SetCameraTransformMode_Request : DeviceRequest<SetCameraTransformMode_Request>
    {
    #region Declarations

        /// <summary>
        /// Marked obsolete in favour of SetVideoDistanceMode, but it still holds Id 32, so that
        /// number must not be reused while it remains.
        /// </summary>
        public const byte Id = 32;
/// <summary>
/// The only payload field; it is written and read as one enum value.
/// </summary>
private CameraTransformMode mode;
#endregion
#region Constructors
        public SetCameraTransformMode_Request()
        {
        // Defaults to Off, so a request built without arguments turns the data feed off rather
        // than leaving an undefined mode.
        mode = CameraTransformMode.Off;

        }
        public SetCameraTransformMode_Request(CameraTransformMode mode)
        {
            // Any enum value is accepted, including numbers not defined in CameraTransformMode.
            this.mode = mode;
        }

#endregion
#region Properties

        /// <summary>
        /// Has no description, so tools reading the attribute will show none for this property.
        /// </summary>
        [Description(null)]
        public CameraTransformMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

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
        /// Converts this request to a byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            // The enum's wire width is set by CalrivoSerializeRoot; writing and reading must use the
            // same helper to stay symmetric.
            CalrivoSerializeRoot.WriteEnum<CameraTransformMode>(mode, writer);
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
            // The read value is cast without checking, so an unknown number becomes an undefined
            // mode rather than an error.
            this.mode = (CameraTransformMode)CalrivoSerializeRoot.ReadEnum<CameraTransformMode>(reader);
            // Set only after the enum has been read in full.
            Parsed = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Recorded before rethrowing so callers checking Parsed see the failure.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
