/*
 * Defines the GetTemperature request, function id 0x1C on interface 0x0F, which carries no
 * parameters. ToBinaryStream writes nothing and ParseBinaryStream reads nothing. The request is
 * therefore identified only by its Func_Id, Func_Name and Func_InterfaceId.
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
    [Description("Method for reading PCS board temperature.")]
    public class GetTemperature_Request : DeviceRequest<GetTemperature_Request>
    {
        #region Members

        public const byte Id = 0x1C;
        #endregion

        #region Constructores

        public GetTemperature_Request()
            : base()
        {
        }

        #region For Internal usage - not for script-languages
        #endregion

        #endregion

        #region Public Properties
        #region Parameter data

        #endregion
        #region Protocol Methods
        
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return GetTemperature_Request.Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetTemperature"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0F; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        #endregion
        #endregion

        #region Public Methods

        /// <summary>
        /// Writes no bytes; the empty try block leaves the writer untouched.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads nothing from reader and ignores count. The only step in the try block marks the
        /// request Parsing_OK without consuming any bytes of the stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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
