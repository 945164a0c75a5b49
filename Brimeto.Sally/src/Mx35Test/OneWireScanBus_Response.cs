/*
 * Carries the reply to request function 2 on interface 47: the OneWireId of each device found,
 * held as a TArray<OneWireId> and serialized as that one array. IdArray exposes the list as a
 * plain OneWireId[].
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    [Response]
    public class OneWireScanBus_Response : DeviceResponse<OneWireScanBus_Response>
    {
        public const byte Id = 2;

        private TArray<OneWireId> idArray;

        /// <summary>
        /// Starts with a default array, so the response can be written before IdArray is assigned.
        /// </summary>
        public OneWireScanBus_Response()
        {
            idArray = new TArray<OneWireId>();
        }

        public OneWireScanBus_Response(TArray<OneWireId> idArray)
        {
            this.idArray = idArray;
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "OneWireScanBus"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The field and the property have different types, so the getter and setter depend on
        /// implicit conversions between TArray&lt;OneWireId&gt; and OneWireId[] in both directions.
        /// </summary>
        [Description("Array of onewire id's for all found devices.")]
        public OneWireId[] IdArray { get { return idArray; } set { idArray = value; } }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                idArray.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The array is the only field, so how many ids the response holds is decided by what
        /// UnPack reads. If UnPack throws, Parsed becomes Fail and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TArray<OneWireId>>(reader, out idArray);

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
