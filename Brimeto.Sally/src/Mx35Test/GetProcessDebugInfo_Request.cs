/*
 * Defines the request for GetProcessDebugInfo, function 0x21 on interface 0x2F, which carries one
 * enum choosing how the returned list is sorted. The enum is written with
 * CalrivoSerializeRoot.WriteEnum and read back with ReadEnum, so the two must encode it the same
 * way. Parsing sets Parsed to VALUES_OK on success, or to VALUES_GARBAGE before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Unlike the other classes here, this class has no Description attribute, only the Request
    /// attribute.
    /// </summary>
    [Request]
    public class GetProcessDebugInfo_Request : DeviceRequest<GetProcessDebugInfo_Request>
    {
        #region Constants

        public const byte Id = 0x21;
        #endregion

        #region Fields

        /// <summary>
        /// This is the only value sent; it chooses the sort order of the list in the reply.
        /// </summary>
        private ProcessDebugSortOption sort;
        #endregion

        #region Constructors

        public GetProcessDebugInfo_Request()
        {
            // The literal 0 converts to any enum type, giving whichever ProcessDebugSortOption
            // member has the value zero, or an unnamed zero value if none is declared.
            sort = 0;
        }

        public GetProcessDebugInfo_Request(ProcessDebugSortOption sort)
        {

            this.sort = sort;
        }

        #endregion

        #region Properties

        /// <summary>Chose how the output list will be sorted.</summary>
        [Description(@"Chose how the output list will be sorted.")]
        public ProcessDebugSortOption Sort
        {
            get { return this.sort; }
            set { this.sort = value; }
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
                // The enum's wire encoding is left to CalrivoSerializeRoot, so it must match what
                // ReadEnum expects in ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<ProcessDebugSortOption>(this.sort, writer);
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
                // The result of ReadEnum is cast back to ProcessDebugSortOption. A cast to an enum
                // does not check that the value names a declared member.
                this.sort = (ProcessDebugSortOption)CalrivoSerializeRoot.ReadEnum<ProcessDebugSortOption>(reader);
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
