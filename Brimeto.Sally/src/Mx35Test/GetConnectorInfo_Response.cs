using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Senses what connector is used to connect the X35 board to IMC or a PC.</summary>
    [Response]
    [Description("Senses what connector is used to connect the X35 board to IMC or a PC.")]
    public class GetConnectorInfo_Response : DeviceResponse<GetConnectorInfo_Response>
    {
        #region Constants

        public const byte Id = 0x1E;
        #endregion

        #region Fields

        private ConnectorType connector;
        #endregion

        #region Constructors

        public GetConnectorInfo_Response()
        {
            // Defaults to UnknownConnector until a reply has been parsed.
            connector = ConnectorType.UnknownConnector;
        }

        public GetConnectorInfo_Response(ConnectorType connector)
        {

            this.connector = connector;
        }

        #endregion

        #region Properties

        /// <summary>What connector was detected to be in use</summary>
        [Description(@"What connector was detected to be in use")]
        public ConnectorType Connector
        {
            get { return this.connector; }
            set { this.connector = value; }
        }
        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1E; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetConnectorInfo"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
        #endregion

        #region Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum's encoding on the wire is handled by CalrivoSerializeRoot, and ReadEnum
                // must decode it the same way.
                CalrivoSerializeRoot.WriteEnum<ConnectorType>(this.connector, writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // A value that is not a named ConnectorType member is not rejected here.
                this.connector = (ConnectorType)CalrivoSerializeRoot.ReadEnum<ConnectorType>(reader);
                Parsed = ParsedStatus.VALUES_OK;

            }
            catch (Exception exception)
            {
                Parsed = ParsedStatus.VALUES_GARBAGE;
                throw;
            }
        }

        #endregion
    }
}
