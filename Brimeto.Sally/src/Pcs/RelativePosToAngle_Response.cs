/*
 * Represents the reply to the relative turn command, which has no payload fields. ToBinaryStream
 * writes nothing. ParseBinaryStream reads nothing and only marks the instance as parsed. Its Id
 * and Func_Name equal those of RelativePosToAngle_Request, and the other overrides return fixed
 * values.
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
    #region RelativePosToAngle_Response

    [Brimeto.Types.Response]
    [Description(@"Moves the instrument to an angle relative to the current angle. When the positioning is compleated a PositionToAngleComplete event is sent.")]
    public class RelativePosToAngle_Response : DeviceResponse<RelativePosToAngle_Response>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 2;
        #endregion



        #region Constructors

        /// <summary>
        /// Nothing to initialise, because the reply holds no data of its own.
        /// </summary>
        public RelativePosToAngle_Response()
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
            // Returns 2, the same number RelativePosToAngle_Request returns.
            get { return RelativePosToAngle_Response.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            // Must stay identical to the request's Func_Name, since the two classes share this
            // name as well as the Id.
            get { return "RelativePosToAngle"; }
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
            // The try block is empty, so this call passes nothing to the writer and leaves the
            // stream as it was.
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
                // No bytes are taken from the reader, so its position is unchanged and the status
                // becomes PARSED whatever the stream holds, even if it is empty.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // Reached only if setting Parsed itself throws; the status is then set to
                // PARSE_ERROR and the exception is passed on.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
