/*
 * Holds the instrument's reply to a GetSurveyInstrumentData request: four MeasurePrecision values
 * followed by four TD64 values. ToBinaryStream writes the eight fields in declaration order, and
 * ParseBinaryStream reads them back in that same order through Globals.UnPack, so the two methods
 * must change together; moving one field on either side shifts every field after it. Parsed
 * becomes Success only after all eight reads finish, and any exception sets Failure and is
 * rethrown. The count argument is never consulted.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Returns specification data about the accuracy of the instrument
    /// </summary>
    [Response]
    [Description("Returns specification data about the accuracy of the instrument")]

    public class GetSurveyInstrumentData_Response : DeviceResponse<GetSurveyInstrumentData_Response>
    {
    #region Declarations

        /// <summary>
        /// Same value as GetSurveyInstrumentData_Request.Id, which pairs this reply with that
        /// request.
        /// </summary>
        public const byte Id = 27;
/// <summary>
/// Precision for the dr and prism cases, each in a plain and a tracking form; the contents of each
/// value come from MeasurePrecision itself.
/// </summary>
private MeasurePrecision drPrecision;
private MeasurePrecision prismPrecision;
private MeasurePrecision drTrackingPrecision;
private MeasurePrecision prismTrackingPrecision;
/// <summary>
/// Range bounds in meters, as received; nothing here checks that the minimum is below the maximum.
/// </summary>
private TD64 drMinRangeInMeter;
private TD64 drMaxRangeInMeter;
private TD64 wavelengthInNanoMeter;
/// <summary>
/// Only carried from the stream; the formula in the property summary is not evaluated anywhere in
/// this class.
/// </summary>
private TD64 groupRefractionIndex;
#endregion
#region Constructors
        /// <summary>
        /// Gives every field a fresh value, so a response built with no arguments still has
        /// something to write for each of the eight wire fields.
        /// </summary>
        public GetSurveyInstrumentData_Response()
        {
        drPrecision = new MeasurePrecision();
        prismPrecision = new MeasurePrecision();
        drTrackingPrecision = new MeasurePrecision();
        prismTrackingPrecision = new MeasurePrecision();
        drMinRangeInMeter = new TD64();
        drMaxRangeInMeter = new TD64();
        wavelengthInNanoMeter = new TD64();
        groupRefractionIndex = new TD64();

        }
        /// <summary>
        /// Stores each argument as given, with no null or range checks; the parameter order matches
        /// the wire order.
        /// </summary>
        public GetSurveyInstrumentData_Response(MeasurePrecision drPrecision, MeasurePrecision prismPrecision, MeasurePrecision drTrackingPrecision, MeasurePrecision prismTrackingPrecision, TD64 drMinRangeInMeter, TD64 drMaxRangeInMeter, TD64 wavelengthInNanoMeter, TD64 groupRefractionIndex)
        {
            this.drPrecision = drPrecision;
            this.prismPrecision = prismPrecision;
            this.drTrackingPrecision = drTrackingPrecision;
            this.prismTrackingPrecision = prismTrackingPrecision;
            this.drMinRangeInMeter = drMinRangeInMeter;
            this.drMaxRangeInMeter = drMaxRangeInMeter;
            this.wavelengthInNanoMeter = wavelengthInNanoMeter;
            this.groupRefractionIndex = groupRefractionIndex;
        }

#endregion
#region Properties

        [Description(null)]
        public MeasurePrecision DrPrecision
        {
            get { return drPrecision; }
            set { drPrecision = value; }
        }

        [Description(null)]
        public MeasurePrecision PrismPrecision
        {
            get { return prismPrecision; }
            set { prismPrecision = value; }
        }

        [Description(null)]
        public MeasurePrecision DrTrackingPrecision
        {
            get { return drTrackingPrecision; }
            set { drTrackingPrecision = value; }
        }

        [Description(null)]
        public MeasurePrecision PrismTrackingPrecision
        {
            get { return prismTrackingPrecision; }
            set { prismTrackingPrecision = value; }
        }

        [Description(null)]
        public TD64 DrMinRangeInMeter
        {
            get { return drMinRangeInMeter; }
            set { drMinRangeInMeter = value; }
        }

        [Description(null)]
        public TD64 DrMaxRangeInMeter
        {
            get { return drMaxRangeInMeter; }
            set { drMaxRangeInMeter = value; }
        }

        [Description(null)]
        public TD64 WavelengthInNanoMeter
        {
            get { return wavelengthInNanoMeter; }
            set { wavelengthInNanoMeter = value; }
        }

        /// <summary>Ng = 287.6155 + 3 * (1.6288/w^2) + 5 * (0.0136/w^4)</summary>
        [Description("Ng = 287.6155 + 3 * (1.6288/w^2) + 5 * (0.0136/w^4)")]
        public TD64 GroupRefractionIndex
        {
            get { return groupRefractionIndex; }
            set { groupRefractionIndex = value; }
        }

        /// <summary>Gets a value indicating whether this is an internal command request/response.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>Gets the function Id.</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        /// <summary>Gets the function name.</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GetSurveyInstrumentData"; } }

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
            try
            {
            // The four precision blocks come first on the wire, then the four TD64 values, each
            // cast to DeviceValueType to reach its own ToBinaryStream.
            drPrecision.ToBinaryStream(writer);
            prismPrecision.ToBinaryStream(writer);
            drTrackingPrecision.ToBinaryStream(writer);
            prismTrackingPrecision.ToBinaryStream(writer);
            ((DeviceValueType)drMinRangeInMeter).ToBinaryStream(writer);
            ((DeviceValueType)drMaxRangeInMeter).ToBinaryStream(writer);
            ((DeviceValueType)wavelengthInNanoMeter).ToBinaryStream(writer);
            ((DeviceValueType)groupRefractionIndex).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Bytes for fields written before the failure stay in the writer, so a caller that
                // catches this gets a partial message.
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
            // Each read assigns straight into its field, so if a later read throws, the earlier
            // fields already hold new values while the rest keep their old ones.
            Globals.UnPack<MeasurePrecision>(reader, out drPrecision);
            Globals.UnPack<MeasurePrecision>(reader, out prismPrecision);
            Globals.UnPack<MeasurePrecision>(reader, out drTrackingPrecision);
            Globals.UnPack<MeasurePrecision>(reader, out prismTrackingPrecision);
            Globals.UnPack<TD64>(reader, out drMinRangeInMeter);
            Globals.UnPack<TD64>(reader, out drMaxRangeInMeter);
            Globals.UnPack<TD64>(reader, out wavelengthInNanoMeter);
            Globals.UnPack<TD64>(reader, out groupRefractionIndex);
            // Reached only when all eight reads succeed, so Success always means a complete parse.
            Parsed = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Records the failure before rethrowing, so code checking Parsed sees Failure even
                // if the exception is handled higher up.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
