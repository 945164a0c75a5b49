/*
 * Represents the reply to the lock mode command and carries no payload. Both serialisation methods
 * leave the stream untouched, and ParseBinaryStream only records that parsing succeeded. Id and
 * Func_Name equal those of SetLockMode_Request.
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
    #region SetLockMode_Response

    [Brimeto.Types.Response]
    [Description(@"Turns on and off autolock. When on, PCS listens to and acts on the measurement from the tracker.")]
    public class SetLockMode_Response : DeviceResponse<SetLockMode_Response>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 4;
        #endregion



        #region Constructors

        /// <summary>
        /// Nothing to set up, because the class has no fields.
        /// </summary>
        public SetLockMode_Response()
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
            // Returns 4, the value SetLockMode_Request also returns.
            get { return SetLockMode_Response.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            // Kept equal to the request's name, so that both classes report "SetLockMode".
            get { return "SetLockMode"; }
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
            // Empty try block: the writer receives nothing from this reply.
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
                // Reads nothing, so the reader's position does not move, and the status is PARSED
                // whatever the stream holds.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // Runs only if assigning Parsed throws; it marks PARSE_ERROR and rethrows.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
