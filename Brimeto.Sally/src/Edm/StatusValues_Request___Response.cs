/*
 * Defines three request/response message pairs for an EDM device interface: a sender wavelength
 * query, a quick laser shutdown and an overall status query. Each pair shares one function id
 * constant and one function name, and every class reports interface id 11; these values are
 * exposed through the overridden identification properties. Serialization is symmetric:
 * ToBinaryStream writes the payload fields in a fixed order and ParseBinaryStream reads them back
 * in that same order through Globals.UnPack. Adding or reordering a field must therefore be done
 * in both methods at once. Parsing records its outcome in Parsed, setting Failed and rethrowing
 * when any step throws.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Core.Extensions;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Edm
{
    #region Class SenderWavelength_Request

    /// <summary>
    /// Request with an empty payload. It carries only its identification and pairs with
    /// SenderWavelength_Response, which uses the same Id 8 and function name.
    /// </summary>
    [Request]
    [Description("Request wavelength and group refraction index for EDM sender.")]
    public class SenderWavelength_Request : Brimeto.Types.Devices.DeviceRequest<SenderWavelength_Request>
    {
        /// <summary>
        /// Returned by Func_Id. SenderWavelength_Response declares the same value, so the two
        /// constants have to change together.
        /// </summary>
        public const byte Id = 8;
        #region Constructor(s)

        public SenderWavelength_Request()
        {
        }
        #endregion Constructor(s)

        #region Method(s)

        /// <summary>
        /// Writes the content in LSB (Least Significant Byte first) to a stream.
        /// </summary>
        /// <param name="writer">Destination of where to place and write the binary content.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The payload is empty, so nothing is written. The bare throw in the catch rethrows
            // the original exception with its stack trace intact.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the content in LSB (Least Significant Byte first) from a stream.
        /// </summary>
        /// <param name="reader">Source from where to read the binary content.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read from reader and count is ignored, so parsing an empty request
                // always ends with Success.
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Method(s)

        #region Interface(s)

        #region IIdentification

        /// <summary>
        /// The getter always returns false, and the attribute marks that same value as the default.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// These identification properties have no setters and are fixed per class.
        /// Browsable(false) keeps them out of property-grid display.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SenderWavelength"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Interface id 11 is used by every class in this file. Changing it in one class alone
            // would give a request a different interface id from its response.
            get { return 11; }
        }
        #endregion IIdentification

        #region IPacket

        [Browsable(false)]
        public override Types.TU16 DefaultTimeOut
        {
            // Zero, like every other message in this file.
            get { return 0; }
        }
        #endregion IPacket

        #endregion Interface(s)
    }
    #endregion Class SenderWavelength_Request

    #region Class SenderWavelength_Response

    /// <summary>
    /// Response payload of two TD64 values, wavelength first and group refraction index second.
    /// </summary>
    [Response]
    [Description("Request wavelength and group refraction index for EDM sender.")]
    public class SenderWavelength_Response : Brimeto.Types.Devices.DeviceResponse<SenderWavelength_Response>
    {
        public const byte Id = 8;
        #region Field(s)

        /// <summary>
        /// Wire order is waveLength and then groupRefractionIndex, in both ToBinaryStream and
        /// ParseBinaryStream.
        /// </summary>
        private TD64 waveLength;
        private TD64 groupRefractionIndex;

        #endregion Field(s)

        #region Constructor(s)

        public SenderWavelength_Response()
        {
            // Starts both fields with a fresh TD64, so a response built with the parameterless
            // constructor can be serialized without assigning the properties first.
            waveLength = new TD64();
            groupRefractionIndex = new TD64();
        }

        /// <summary>
        /// Stores the given values as passed, with no validation.
        /// </summary>
        public SenderWavelength_Response(TD64 waveLength, TD64 groupRefractionIndex)
        {
            this.waveLength = waveLength;
            this.groupRefractionIndex = groupRefractionIndex;
        }
        #endregion Constructor(s)

        #region Propert(y)(ies)

        [Description("Unit nano-meter")]
        public TD64 WaveLength
        {
            get { return this.waveLength; }
            set { this.waveLength = value; }
        }
        [Description(null)]
        public TD64 GroupRefractionIndex
        {
            get { return this.groupRefractionIndex; }
            set { this.groupRefractionIndex = value; }
        }
        #endregion Propert(y)(ies)

        #region Method(s)

        /// <summary>
        /// Writes the content in LSB (Least Significant Byte first) to a stream.
        /// </summary>
        /// <param name="writer">Destination of where to place and write the binary content.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Written through the properties, in the order ParseBinaryStream reads them back.
                // Swapping these two lines would swap the values on the receiving side.
                this.WaveLength.ToBinaryStream(writer);
                this.GroupRefractionIndex.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the content in LSB (Least Significant Byte first) from a stream.
        /// </summary>
        /// <param name="reader">Source from where to read the binary content.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Unpacks straight into the fields through out parameters, which bypasses the
                // property setters. count is not used to limit how much is read; the read order
                // alone must mirror ToBinaryStream.
                Globals.UnPack< TD64>(reader, out this.waveLength);
                Globals.UnPack< TD64>(reader, out this.groupRefractionIndex);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Parsed is set before the rethrow, so a caller that catches the exception can
                // still inspect it. If the second unpack throws, waveLength keeps the value
                // already read into it.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Method(s)

        #region Interface(s)

        #region IIdentification

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SenderWavelength"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 11; }
        }
        #endregion IIdentification

        #region IPacket

        [Browsable(false)]
        public override Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion IPacket

        #endregion Interface(s)
    }
    #endregion Class SenderWavelength_Response

    #region Class TurnOffLaserQuick_Request

    /// <summary>
    /// Request whose only payload is a TStringA reason string.
    /// </summary>
    [Description("Turn off laser quick, used when laser-safety issues occur")]
    [Request]
    public class TurnOffLaserQuick_Request : Brimeto.Types.Devices.DeviceRequest<TurnOffLaserQuick_Request>
    {
        public const byte Id = 9;
        #region Field(s)

        /// <summary>
        /// Only payload field. Its byte layout, including any length prefix, is defined by
        /// TStringA's own serialization.
        /// </summary>
        private TStringA debugReason;

        #endregion Field(s)

        #region Constructor(s)

        public TurnOffLaserQuick_Request()
        {
            // The parameterless constructor starts with a fresh TStringA, so the request
            // serializes even when no reason is set.
            debugReason = new TStringA();
        }

        public TurnOffLaserQuick_Request(TStringA debugReason)
        {
            this.debugReason = debugReason;
        }
        #endregion Constructor(s)

        #region Propert(y)(ies)

        [Description(@"Add a string with a description to the cause of the laser shot down order. EDM will trace the cause string for tracking.")]
        public TStringA DebugReason
        {
            get { return this.debugReason; }
            set { this.debugReason = value; }
        }
        #endregion Propert(y)(ies)

        #region Method(s)

        /// <summary>
        /// Writes the content in LSB (Least Significant Byte first) to a stream.
        /// </summary>
        /// <param name="writer">Destination of where to place and write the binary content.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is the string's own binary form.
                this.DebugReason.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the content in LSB (Least Significant Byte first) from a stream.
        /// </summary>
        /// <param name="reader">Source from where to read the binary content.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the string back into the field with the same TStringA layout that
                // ToBinaryStream writes.
                Globals.UnPack< TStringA>(reader, out this.debugReason);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Method(s)

        #region Interface(s)

        #region IIdentification

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "TurnOffLaserQuick"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 11; }
        }
        #endregion IIdentification

        #region IPacket

        [Browsable(false)]
        public override Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion IPacket

        #endregion Interface(s)
    }
    #endregion Class TurnOffLaserQuick_Request

    #region Class TurnOffLaserQuick_Response

    /// <summary>
    /// Response with an empty payload. Parsing reads nothing and always reports Success.
    /// </summary>
    [Response]
    [Description("Turn off laser quick, used when laser-safety issues occur")]
    public class TurnOffLaserQuick_Response : Brimeto.Types.Devices.DeviceResponse<TurnOffLaserQuick_Response>
    {
        public const byte Id = 9;
        #region Constructor(s)

        public TurnOffLaserQuick_Response()
        {
        }
        #endregion Constructor(s)

        #region Method(s)

        /// <summary>
        /// Writes the content in LSB (Least Significant Byte first) to a stream.
        /// </summary>
        /// <param name="writer">Destination of where to place and write the binary content.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the content in LSB (Least Significant Byte first) from a stream.
        /// </summary>
        /// <param name="reader">Source from where to read the binary content.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Method(s)

        #region Interface(s)

        #region IIdentification

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "TurnOffLaserQuick"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 11; }
        }
        #endregion IIdentification

        #region IPacket

        [Browsable(false)]
        public override Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion IPacket

        #endregion Interface(s)
    }
    #endregion Class TurnOffLaserQuick_Response

    #region Class Status_Request

    /// <summary>
    /// Request with an empty payload. It pairs with Status_Response through the shared Id 13 and
    /// the name "Status".
    /// </summary>
    [Request]
    [Description("Returns a status describing the most overall status of the EDM.")]
    public class Status_Request : Brimeto.Types.Devices.DeviceRequest<Status_Request>
    {
        public const byte Id = 13;
        #region Constructor(s)

        public Status_Request()
        {
        }
        #endregion Constructor(s)

        #region Method(s)

        /// <summary>
        /// Writes the content in LSB (Least Significant Byte first) to a stream.
        /// </summary>
        /// <param name="writer">Destination of where to place and write the binary content.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the content in LSB (Least Significant Byte first) from a stream.
        /// </summary>
        /// <param name="reader">Source from where to read the binary content.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Method(s)

        #region Interface(s)

        #region IIdentification

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "Status"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 11; }
        }
        #endregion IIdentification

        #region IPacket

        [Browsable(false)]
        public override Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion IPacket

        #endregion Interface(s)
    }
    #endregion Class Status_Request

    #region Class Status_Response

    /// <summary>
    /// Response whose payload is a single EdmStatus value. Its byte layout is defined by EdmStatus.
    /// </summary>
    [Description("Returns a status describing the most overall status of the EDM.")]
    [Response]
    public class Status_Response : Brimeto.Types.Devices.DeviceResponse<Status_Response>
    {
        public const byte Id = 13;
        #region Field(s)

        /// <summary>
        /// Sole payload field, written by ToBinaryStream and filled by ParseBinaryStream.
        /// </summary>
        private EdmStatus status;

        #endregion Field(s)

        #region Constructor(s)

        public Status_Response()
        {
            // Starts with a fresh EdmStatus, so a default-constructed response can be serialized
            // at once.
            status = new EdmStatus();
        }

        public Status_Response(EdmStatus status)
        {
            this.status = status;
        }
        #endregion Constructor(s)

        #region Propert(y)(ies)

        [Description(@"See the description for the EdmStatus type for more information.")]
        public EdmStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        #endregion Propert(y)(ies)

        #region Method(s)

        /// <summary>
        /// Writes the content in LSB (Least Significant Byte first) to a stream.
        /// </summary>
        /// <param name="writer">Destination of where to place and write the binary content.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Delegates the whole payload to EdmStatus.ToBinaryStream.
                this.Status.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the content in LSB (Least Significant Byte first) from a stream.
        /// </summary>
        /// <param name="reader">Source from where to read the binary content.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must read exactly what EdmStatus.ToBinaryStream writes. The count argument is
                // not passed on.
                Globals.UnPack< EdmStatus>(reader, out this.status);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // On failure Parsed becomes Failed and the exception is rethrown, and status may
                // hold partially unpacked data.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Method(s)

        #region Interface(s)

        #region IIdentification

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "Status"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 11; }
        }
        #endregion IIdentification

        #region IPacket

        [Browsable(false)]
        public override Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion IPacket

        #endregion Interface(s)
    }
    #endregion Class Status_Response
}
