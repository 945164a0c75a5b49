/*
 * Models the SearchComplete event sent from the device side, id 0x7 on interface 0x3, carrying one
 * SearchStatus enum value. Serialisation goes through CalrivoSerializeRoot's enum helpers rather
 * than a ToBinaryStream on the field, because the field is an enum. It derives from
 * DeviceEventFromServer and, unlike the request and response classes here, does not override
 * DefaultTimeOut.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Args;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// C# version of the xml interface
    /// </summary>
    [DeviceEventAttribute]
    public class SearchComplete_Event 
        : DeviceEventFromServer<SearchComplete_Event>
    {
        /// <summary>
        /// Must match the value returned by Func_Id below.
        /// </summary>
        public const Byte Id						= 0x7;
        SearchStatus searchResult;

        /// <summary>
        /// Information on how the search went, target found or not found,
        /// </summary>
        [Description("Information on how the search went, target found or not found,")]
        public SearchStatus SearchResult
        {
          get {return searchResult;}
          set {searchResult = value;}
        }

        public SearchComplete_Event()
        : base()
        {
            // new on an enum gives its zero value, so a fresh event reports whichever SearchStatus
            // member has the value 0, if any.
            this.searchResult = new SearchStatus();
        }
        public SearchComplete_Event(SearchStatus searchResult)
        : base()
        {
            this.searchResult = searchResult;
        }


        [Browsable(false)]
        public override Byte Func_Id {get{return 0x7;}}

        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override String Func_Name {get{return "SearchComplete";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}



        /// <summary>
        /// The enum is written through the shared generic helper, so its wire width is whatever
        /// WriteEnum uses for SearchStatus.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// searchResult SearchStatus
                CalrivoSerializeRoot.WriteEnum<SearchStatus>(this.searchResult, writer);

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ReadEnum must use the same encoding as WriteEnum above, or the value read back will not
        /// match the value sent.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// searchResult SearchStatus
                this.searchResult= (SearchStatus)CalrivoSerializeRoot.ReadEnum<SearchStatus>(reader);
                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // An enum value that cannot be read leaves FailedHard set, and the exception still
                // reaches the caller.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
