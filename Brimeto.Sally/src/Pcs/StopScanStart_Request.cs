/*
 * A request with no payload that halts a ScanStart scan. ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing before setting Parsed. Id 12 and Func_Name are shared with
 * StopScanStart_Response, and the other overrides return fixed values.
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
    #region StopScanStart_Request

    [Description(@"Stops the ScanStart command and the scanning halts. All the stored bands are cleared. This also removes the busy state when a ScanStoreSweeps has been sent.")]
    [Brimeto.Types.Request]
    public class StopScanStart_Request : DeviceRequest<StopScanStart_Request>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 12;
        #endregion



        #region Constructors

        /// <summary>
        /// No fields exist, so the constructor is empty.
        /// </summary>
        public StopScanStart_Request()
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
            get { return false; }
        }
        #endregion
        #endregion
        #region Overrides
        #region Prop. Func_Id
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns 12, the same as StopScanStart_Response.Id.
            get { return StopScanStart_Request.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            // The response class returns the same name.
            get { return "StopScanStart"; }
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
            // The empty try leaves the writer untouched.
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
                // No bytes are consumed, so the reader stays where it was and the status becomes
                // PARSED for any input.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // Reached only if setting Parsed throws; PARSE_ERROR is recorded and the exception
                // rethrown.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
