/*
 * A request with no payload that stops a PositionToAngle turn. Writing and reading move no bytes,
 * and parsing only sets Parsed. Unlike most classes beside it, it reports IsInternal as true, as
 * does its response, and it shares Id 11 and Func_Name with StopPositionToAngle_Response.
 */
namespace Brimeto.Sally.Pcs
{
    using System;
    using System.IO;
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using Brimeto.Sally.CommTypes;
    using Brimeto.Types.MeasureBits;
    using Brimeto.Types.HeightUnits;
    using Brimeto.Types.DistUnits;
    using System.ComponentModel;
    using Brimeto.Sally.Surveying.Resources;
    using Brimeto.Sally.SurveyingCommon;
    #region StopPositionToAngle_Request

    [Description(@"Stops the PositionToAngle command and the rotation halts.")]
    [Brimeto.Types.Request]
    public class StopPositionToAngle_Request : DeviceRequest<StopPositionToAngle_Request>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 11;
        #endregion



        #region Constructors

        /// <summary>
        /// No fields, so nothing to initialise.
        /// </summary>
        public StopPositionToAngle_Request()
        {
        }
        #endregion

        #region Properties
        #endregion
        #region Attributes

        #region Prop. DefaultValue
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Returns true for every instance, while the attribute above names false as the
            // default value; the response class returns true as well.
            get { return true; }
        }
        #endregion
        #endregion
        #region Overrides
        #region Prop. Func_Id
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns 11, the value the response also returns.
            get { return StopPositionToAngle_Request.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            // The response class uses the same name.
            get { return "StopPositionToAngle"; }
        }

        #endregion
        #region Prop. Func_InterfaceId
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 3; }
        }
        #endregion
        #region Prop. DefaultTimeOut
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return (Brimeto.Types.TU16)0; }
        }
        #endregion

        #region Function: ToBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Empty try: no bytes are handed to the writer.
            try
            {
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion
        #region Function: ParseBinaryStream
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The reader is left untouched, so the status is PARSED regardless of what the
                // stream contains.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // Only a throwing Parsed setter gets here; it records PARSE_ERROR and rethrows.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
