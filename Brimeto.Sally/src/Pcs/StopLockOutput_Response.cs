/*
 * Represents the reply to the stop lock output request, with no payload. Both serialisation
 * methods leave the stream as they found it, and parsing only sets Parsed. Id 10 and Func_Name
 * match StopLockOutput_Request.
 */
namespace Brimeto.Sally.Pcs
{
    using System;
    using System.IO;
    using Brimeto.Types.Devices;
    using Brimeto.Sally.CommTypes;
    using Brimeto.Types.MeasureBits;
    using Brimeto.Types.HeightUnits;
    using System.ComponentModel;
    using Brimeto.Types;
    #region StopLockOutput_Response

    [Description(@"Stops the feed of LockOutput2 events.")]
    [Brimeto.Types.Response]
    public class StopLockOutput_Response : DeviceResponse<StopLockOutput_Response>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 10;
        #endregion



        #region Constructors

        /// <summary>
        /// Holds no data, so nothing to construct.
        /// </summary>
        public StopLockOutput_Response()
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
            // Returns 10, matching StopLockOutput_Request.Id.
            get { return StopLockOutput_Response.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            // Same name as the request returns.
            get { return "StopLockOutput"; }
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
            // No bytes are written, because there are no fields.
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
                // Nothing is read; any stream, including an empty one, leads to PARSED.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // This path is taken only if the Parsed setter throws; the status becomes
                // PARSE_ERROR and the exception is rethrown.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
