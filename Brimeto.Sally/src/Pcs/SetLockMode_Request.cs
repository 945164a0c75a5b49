/*
 * Carries one lock mode value for the autolock switch command and moves it to and from a binary
 * stream. The mode is Off unless a constructor argument or the setter changes it. ToBinaryStream
 * hands the mode to CalrivoSerializeRoot.WriteEnum, and ParseBinaryStream reads it back with
 * ReadEnum and sets Parsed to PARSED or PARSE_ERROR. SetLockMode_Response shares this class's Id
 * and Func_Name.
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
    #region SetLockMode_Request

    [Brimeto.Types.Request]
    [Description(@"Turns on and off autolock. When on, PCS listens to and acts on the measurement from the tracker.")]
    public class SetLockMode_Request : DeviceRequest<SetLockMode_Request>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 4;
        #endregion

        #region Private members
        /// <summary>
        /// Only payload field. It is serialised as an enum through CalrivoSerializeRoot.
        /// </summary>
        Brimeto.Sally.SurveyingCommon.LockMode lockMode;
        #endregion

        #region Constructors

        public SetLockMode_Request()
        {
            // Off is the default, so a request sent without setting LockMode asks for the Off
            // mode.
            this.lockMode = Brimeto.Sally.SurveyingCommon.LockMode.Off;
        }

        public SetLockMode_Request(Brimeto.Sally.SurveyingCommon.LockMode lockMode)
        {
            // Stores the mode as given. C# lets any value of the enum's underlying type be passed
            // here, including one that matches no named member.
            this.lockMode = lockMode;
        }
        #endregion

        #region Properties
        [Description(@"")]
        public Brimeto.Sally.SurveyingCommon.LockMode LockMode
        {
            get { return this.lockMode; }
            set { this.lockMode = value; }
        }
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
            // Returns 4, the same value that SetLockMode_Response.Id holds.
            get { return SetLockMode_Request.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            // The name must match the one the response class returns.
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
        /// <summary>
        /// Writes the one enum value. CalrivoSerializeRoot decides its width, and ReadEnum must use
        /// the same one.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The generic argument fixes the enum type, and ParseBinaryStream passes the same
                // type to ReadEnum so that the two sides agree.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.SurveyingCommon.LockMode>(lockMode, writer);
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
                // ReadEnum's result is cast to LockMode before it is stored. If the read throws,
                // the assignment never runs, so lockMode keeps its previous value.
                lockMode = (Brimeto.Sally.SurveyingCommon.LockMode)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.SurveyingCommon.LockMode>(reader);
                // Reached only after the value is stored, so PARSED means lockMode now holds what
                // came from the stream.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // The status is marked before the rethrow, so a caller that catches the exception
                // can still see from Parsed that the parse failed.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
