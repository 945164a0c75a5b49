/*
 * Carries the reply to request function 3 on interface 47: the bytes read from one-wire memory,
 * held as a TArray<TU8> and serialized as that single array. The public Data property exposes them
 * as a plain TU8[].
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    [Response]
    [Description("Raw read, does not interpret data")]
    public class OneWireReadMemory_Response : DeviceResponse<OneWireReadMemory_Response>
    {
        public const byte Id = 3;

        private TArray<TU8> data;

        /// <summary>
        /// Starts with a default array, so a response built without data can still be written.
        /// </summary>
        public OneWireReadMemory_Response()
        {
            data = new TArray<TU8>();
        }

        public OneWireReadMemory_Response(TArray<TU8> data)
        {
            this.data = data;
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "OneWireReadMemory"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The field and the property have different types, so the getter and setter depend on
        /// implicit conversions between TArray&lt;TU8&gt; and TU8[] in both directions.
        /// </summary>
        [Description("Data read from memory.")]
        public TU8[] Data { get { return data; } set { data = value; } }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                data.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The whole payload is one array, so how many elements are consumed is decided inside
        /// UnPack. If UnPack throws, Parsed becomes Fail and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TArray<TU8>>(reader, out data);

                Parsed = ParsedStatus.Success;

            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        } // ParseBinaryStream Function

    }
}
