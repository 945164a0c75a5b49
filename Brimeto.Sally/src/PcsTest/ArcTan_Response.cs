/*
 * Holds the reply to the ArcTan request: one angle given both as a TU32 and as a TD64. It carries
 * the same function id, name and interface id as ArcTan_Request. The default constructor creates
 * both fields fresh, and the full constructor stores them as given. The two stream methods fix the
 * layout named in the class summary, so either both of them change or neither does.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Protocols;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
    /// <summary>
    /// Result of an ArcTan request, the same angle given in two forms. BrimetoAngle then GonAngle
    /// is the wire order in both ToBinaryStream and ParseBinaryStream.
    /// </summary>
    [Response]
    public class ArcTan_Response : DeviceResponse<ArcTan_Response>
    {
        #region Members

        /// <summary>
        /// Equal to ArcTan_Request.Id; the request and its response share this id.
        /// </summary>
        public const byte Id = 0x18;
        
        private TU32 brimetoAngle;
        private TD64 gonAngle;
        #endregion

        #region Constructores

        /// <summary>
        /// Creates both angle fields with default values, so the properties return a value before
        /// any parsing.
        /// </summary>
        public ArcTan_Response()
            : base()
        {
            this.brimetoAngle = new TU32();
            this.gonAngle = new TD64();
        }

        #region For Internal usage - not for script-languages

        /// <summary>
        /// Stores the two angles as given, with no check that they describe the same angle.
        /// </summary>
        public ArcTan_Response(TU32 brimetoAngle,TD64 gonAngle)
            : base()
        {
            this.brimetoAngle = brimetoAngle;
            this.gonAngle = gonAngle;
        }

        #endregion

        #endregion

        #region Public Properties
        #region Parameter data

        [Description("Angle in TU32-format")]
        public TU32 BrimetoAngle { get { return this.brimetoAngle; } set { this.brimetoAngle = value; } }

        [Description("Angle in gon.")]
        public TD64 GonAngle { get { return this.gonAngle; } set { this.gonAngle = value; } }

        #endregion
        #region Protocol Methods
        
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return ArcTan_Response.Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ArcTan"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0F; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        #endregion
        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the 32-bit angle before the 64-bit one. A reader expecting the opposite order
        /// would misread both values.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)this.brimetoAngle).ToBinaryStream(writer);
                ((DeviceValueType)this.gonAngle).ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads in the same order as ToBinaryStream and ignores count. On failure, Parsed is set
        /// to Parsing_Error before the exception is rethrown, and brimetoAngle may already hold the
        /// newly read value.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out brimetoAngle);
                Globals.UnPack(reader, out gonAngle);
                Parsed = ParsedStatus.Parsing_OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Parsing_Error;
                throw;
            }
        }
        
        #endregion
    }
}
