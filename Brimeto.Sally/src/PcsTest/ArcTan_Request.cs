/*
 * Describes one device request, function id 0x18 on interface 0x0F, whose payload is two TS32
 * values, Sin followed by Cos. ToBinaryStream writes them in that order and ParseBinaryStream
 * reads them back in the same order. Together the two methods define the wire layout, so they must
 * be changed together. ArcTan_Response uses the same Id.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Protocols;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
    [Request]
    public class ArcTan_Request : DeviceRequest<ArcTan_Request>
    {
        #region Members

        /// <summary>
        /// Has the same value as ArcTan_Response.Id, so a request and its reply share a function
        /// id; Func_Id returns this constant.
        /// </summary>
        public const byte Id = 0x18;
        
        private TS32 sin;
        private TS32 cos;
        #endregion

        #region Constructores

        /// <summary>
        /// Gives both operands fresh default instances, so the Sin and Cos properties hold a value
        /// before a caller sets them.
        /// </summary>
        public ArcTan_Request()
            : base()
        {
            this.sin = new TS32();
            this.cos = new TS32();
        }

        #region For Internal usage - not for script-languages

        /// <summary>
        /// Stores the given operands as they are, with no checks.
        /// </summary>
        public ArcTan_Request(TS32 sin, TS32 cos)
            : base()
        {
            this.sin = sin;
            this.cos = cos;
        }

        #endregion

        #endregion

        #region Public Properties
        #region Parameter data

        [Description("")]
        public TS32 Sin { get { return this.sin; } set { this.sin = value; } }

        [Description("")]
        public TS32 Cos { get { return this.cos; } set { this.cos = value; } }

        #endregion
        #region Protocol Methods
        
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return ArcTan_Request.Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ArcTan"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0F; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        #endregion
        #endregion

        #region Public Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)this.sin).ToBinaryStream(writer);
                ((DeviceValueType)this.cos).ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// The count argument is not consulted; how much is read depends only on how UnPack reads a
        /// TS32. Parsed becomes Parsing_OK only after both values are read. On any exception it
        /// becomes Parsing_Error and the exception still reaches the caller, and sin may already
        /// hold the newly read value.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out sin);
                Globals.UnPack(reader, out cos);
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
