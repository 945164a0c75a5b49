/*
 * Defines the reply to GetProcessDebugInfo (0x21 on interface 0x2F), which holds an array of
 * ProcessDebugInformation entries. ToBinaryStream writes the array and ParseBinaryStream reads it
 * back, setting Parsed to VALUES_OK on success or VALUES_GARBAGE before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// This class carries only the Response attribute, with no Description attribute.
    /// </summary>
    [Response]
    public class GetProcessDebugInfo_Response : DeviceResponse<GetProcessDebugInfo_Response>
    {
        #region Constants

        public const byte Id = 0x21;
        #endregion

        #region Fields

        /// <summary>
        /// The array's order is meant to follow the Sort option chosen in the request. Nothing in
        /// this class sorts it.
        /// </summary>
        private TArray<ProcessDebugInformation> infoList;
        #endregion

        #region Constructors

        public GetProcessDebugInfo_Response()
        {
            // Starts empty rather than null, so a new instance can be serialized.
            infoList = new TArray<ProcessDebugInformation>();
        }

        public GetProcessDebugInfo_Response(TArray<ProcessDebugInformation> infoList)
        {

            this.infoList = infoList;
        }

        #endregion

        #region Properties

        /// <summary>An array with information about all process instances created by inheritance of class BaseProcess.</summary>
        [Description(@"An array with information about all process instances created by inheritance of class BaseProcess.")]
        public ProcessDebugInformation[] InfoList
        {
            // The property is ProcessDebugInformation[] while the field is TArray, so the get and
            // set rely on conversions between the two types.
            get { return this.infoList; }
            set { this.infoList = value; }
        }
        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x21; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetProcessDebugInfo"; } }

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
                // The array is the entire payload, written with TArray's own layout.
                this.infoList.ToBinaryStream(writer);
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
                // The number of entries comes from the stream, and count is not used to check it.
                reader.UnPack<TArray<ProcessDebugInformation>>(out this.infoList);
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
