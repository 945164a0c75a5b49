/*
 * Carries the reply to ReadOneWireCache_Request: an array of OneWireCacheData records and an array
 * of addresses of missing devices. The field comments say the cache is ok when the second array is
 * empty. Both arrays are written cache data first, and ParseBinaryStream reads them back in that
 * order, so the two methods must stay in step. Function id 2, interface id 24 and the timeout of 0
 * mirror the request.
 */
namespace Brimeto.Core.OneWireManagement {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [ResponseAttribute()]
    [Description("Read out the cached OneWire data.")]
    public class ReadOneWireCache_Response : DeviceResponse<ReadOneWireCache_Response> {
        public const byte Id = 2;
        
        /// <summary>
        /// Data from all OneWire devices
        ///  
        /// </summary>
        TArray<OneWireCacheData> cacheData;
        
        /// <summary>
        /// A list with adresses for all missing OneWire devices. The cache is ok if
        /// this list is empty.
        /// 
        /// </summary>
        TArray<TU64> missingDevices;
        
        /// <summary>
        ///  Initializes a new instance of the ReadOneWireCache_Response class.
        /// </summary>
        public ReadOneWireCache_Response()
        {
            // Fresh array instances rather than null let a newly built reply be serialized without
            // a null check.
            this.cacheData = new TArray<OneWireCacheData>();
            this.missingDevices = new TArray<TU64>();
        }
        
        /// <summary>
        /// Stores the given arrays directly, with no null check.
        /// </summary>
        public ReadOneWireCache_Response(TArray<OneWireCacheData> cacheData, TArray<TU64> missingDevices) {
            this.cacheData = cacheData;
            this.missingDevices = missingDevices;
        }
        
        /// <summary>
        /// Data from all OneWire devices
        ///  
        /// </summary>
        [DescriptionAttribute("Data from all OneWire devices")]
        public OneWireCacheData[] CacheData {
            // The getter returns a TArray field as an array, and the setter stores an array into
            // it. Both rely on implicit conversions that the TArray type defines.
            get {
                return this.cacheData;
            }
            set {
                this.cacheData = value;
            }
        }
        
        /// <summary>
        /// A list with adresses for all missing OneWire devices. The cache is ok if
        /// this list is empty.
        /// 
        /// </summary>
        [DescriptionAttribute("A list with adresses for all missing OneWire devices. The cache is ok if this list is empty.")]
        public TU64[] MissingDevices {
            get {
                return this.missingDevices;
            }
            set {
                this.missingDevices = value;
            }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id {
            get {
                return 2;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "ReadOneWireCache";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 24;
            }
        }
        
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Cache records go first and missing addresses second; a reader that took them in
                // the other order would misread both lists.
                this.cacheData.ToBinaryStream(writer);
                this.missingDevices.ToBinaryStream(writer);
            } catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads the arrays in write order. If the second read throws, cacheData already
                // holds the newly read records, Parsed is set to Error, and the exception
                // propagates.
                reader.UnPack(out this.cacheData);
                reader.UnPack(out this.missingDevices);
                // Ok
                this.Parsed = ParsedStatus.Ok;
            } catch (Exception) {
                // Error
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
