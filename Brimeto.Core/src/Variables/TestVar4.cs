/*
 * Defines a unit-testing variable whose whole payload is one TArray of TU32, so arrays and large
 * payloads go through the same cycle of serializing, parsing and comparing as simpler variables.
 * ToBinaryStream and ParseBinaryStream each hand the entire array to TArray's own encoding in a
 * single call. Equals relies on whatever equality TArray defines.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Messages;
using Brimeto.Types.Printing;
using Brimeto.Types.Storage;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Common;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.Serial;
using Brimeto.Core.Modem;
using Brimeto.Core.Storage;

namespace Brimeto.Core.Variables
{
    [Brimeto.Types.Variable()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Description("Test variable used in variable unit tests. \nUsed to test variables containing arrays and handling of large variables.")]
    public class TestVar4 : Brimeto.Types.Devices.VariableType
    {

        public const UInt16 VariableId = 6404;

        TArray<TU32> value;

        public TestVar4()
        {
            this.value = new TArray<TU32>();
        }

        public TestVar4(TArray<TU32> value)
        {
            this.value = value;
        }

        /// <summary>
        /// Converts between the stored TArray and a plain TU32 array with explicit casts. These
        /// must be user-defined conversions on TArray, since arrays cannot declare them, and every
        /// get and set goes through one.
        /// </summary>
        [Description("")]
        public TU32[] Value { get { return (TU32[])this.value; } set { this.value = (TArray<TU32>)value; } }

        public override UInt16 Variable_Id
        {
            get { return TestVar4.VariableId; }
        }

        public override UInt16 Category
        {
            get { return (UInt16)Brimeto.Core.Variables.CategoryType.UnitTesting; }
        }

        public override byte Func_InterfaceId
        {
            get { return (byte)InterfaceId.BRAIN; ; }
        }

        /// <summary>
        /// Constant hash, consistent with Equals for the same reason as in TestVar3: equal objects
        /// always hash alike, whatever the setters change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }


        /// <summary>
        /// Equal only when obj is exactly a TestVar4 and the two arrays are equal by TArray.Equals.
        /// A null value field on this instance throws a NullReferenceException here.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(TestVar4))
            {
                TestVar4 cObj = (TestVar4)obj;
                if (!(this.value.Equals(cObj.value)))
                    return false;
                return true;
            }
            else return base.Equals(obj);
        }

        public static bool operator ==(TestVar4 a, TestVar4 b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(TestVar4 a, TestVar4 b)
        {
            return !(a == b);
        }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.value.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks the whole array in one call. Success sets Parsed to OK; on failure Parsed
        /// becomes INVALID before the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {

                Globals.UnPack<TArray<TU32>>(reader, out this.value);

                Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.INVALID;
                throw;
            }
        }

    }
}
