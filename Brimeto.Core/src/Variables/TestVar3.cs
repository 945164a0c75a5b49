/*
 * Defines a unit-testing variable with one field for each of twelve value types, from TU8 through
 * TSyncTime, so that every type goes through one cycle of serializing, parsing and comparing.
 * ToBinaryStream writes the twelve fields in declaration order. ParseBinaryStream reads them back
 * in that same order, and the two orders together form the wire layout. Equals compares the same
 * twelve fields one by one, so a parsed copy can be checked against the object it came from.
 */
namespace Brimeto.Core.Variables {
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
    using Brimeto.Core.Material;
    using Brimeto.Core.Common;
    using Brimeto.Core.FileTransfer;
    using Brimeto.Core.Serial;
    using Brimeto.Core.Modem;
    using Brimeto.Core.Storage;
    using Brimeto.Core.Client;
    using Brimeto.Core.Ports;
    using Brimeto.Core.WirelessNetworking;

	// Test variable used in variable unit tests. 
	
	// Used to verify variable data types, should therefor contain all available datatypes.

    
    
    [Brimeto.Types.Variable()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Description("Test variable used in variable unit tests. \nUsed to verify variable data types, should therefor contain all available datatypes.")]
    public class TestVar3 : Brimeto.Types.Devices.VariableType {

        /// <summary>
        /// Variable_Id returns this constant, so changing it changes the id that every instance
        /// reports.
        /// </summary>
        public const UInt16 VariableId = 6403;

        /// <summary>
        /// These twelve fields are the whole payload. Their declaration order matches the write
        /// order in ToBinaryStream, the read order in ParseBinaryStream and the comparison order in
        /// Equals, so a field added to one of these must be added to all three at the same
        /// position.
        /// </summary>
        TU8 valU8;
        TU16 valU16;
        TU32 valU32;
        TS8 valS8;
		TS16 valS16;
		TS32 valS32;
		TD32 valD32;
		TD64 valD64;
		TBlob valBlob;
		TBool valBool;
		TStringA valString;
		TSyncTime valSyncTime;

        /// <summary>
        /// Gives every field a non-null instance, so a new object can be serialized or compared at
        /// once. TS8, TBlob and TSyncTime use their parameterless constructors, and the others get
        /// fixed values; for example, valD32 starts at 3232 and valString at "NaN".
        /// </summary>
        public TestVar3()  {
            this.valU8 = new TU8(8);
            this.valU16 = new TU16(16);
            this.valU32 = new TU32(32);
            this.valS8 = new TS8();
            this.valS16 = new TS16(6);
            this.valS32 = new TS32(2);
            this.valD32 = new TD32(3232f);
            this.valD64 = new TD64(6464.0);
            this.valBlob = new TBlob();
            this.valBool = new TBool(true);
            this.valString = new TStringA("NaN");
            this.valSyncTime = new TSyncTime();
        }

        /// <summary>
        /// Stores each argument as given, with no null check. A null argument only shows up later,
        /// as a NullReferenceException when ToBinaryStream or Equals calls a method on that field.
        /// </summary>
        public TestVar3(TU8 valU8, TU16 valU16, TU32 valU32, TS8 valS8, TS16 valS16, TS32 valS32, TD32 valD32, TD64 valD64, TBlob valBlob, TBool valBool, TStringA valString, TSyncTime valSyncTime)  {
            this.valU8 = valU8;
            this.valU16 = valU16;
            this.valU32 = valU32;
            this.valS8 = valS8;
            this.valS16 = valS16;
            this.valS32 = valS32;
            this.valD32 = valD32;
            this.valD64 = valD64;
            this.valBlob = valBlob;
            this.valBool = valBool;
            this.valString = valString;
            this.valSyncTime = valSyncTime;
        }

        /// <summary>
        /// The setters below replace the stored reference without any check, so assigning null here
        /// leads to the same later NullReferenceException as passing null to the field-wise
        /// constructor.
        /// </summary>
        [Description("")]
        public TU8 ValU8 { get {  return this.valU8;  } set {  valU8 = value;  }}
        [Description("")]
        public TU16 ValU16 { get {  return this.valU16;  } set {  valU16 = value;  }}
        [Description("")]
        public TU32 ValU32 { get {  return this.valU32;  } set {  valU32 = value;  }}
        [Description("")]
        public TS8 ValS8 { get {  return this.valS8;  } set {  valS8 = value;  }}
        [Description("")]
        public TS16 ValS16 { get {  return this.valS16;  } set {  valS16 = value;  }}
		[Description("")]
        public TS32 ValS32 { get {  return this.valS32;  } set {  valS32 = value;  }}
		[Description("")]
        public TD32 ValD32 { get {  return this.valD32;  } set {  valD32 = value;  }}
		[Description("")]
        public TD64 ValD64 { get {  return this.valD64;  } set {  valD64 = value;  }}
		[Description("")]
        public TBlob ValBlob { get {  return this.valBlob;  } set {  valBlob = value;  }}
        [Description("")]
        public TBool ValBool { get {  return this.valBool;  } set {  valBool = value;  }}
		[Description("")]
        public TStringA ValString { get {  return this.valString;  } set {  valString = value;  }}
		[Description("")]
        public TSyncTime ValSyncTime { get {  return this.valSyncTime;  } set {  valSyncTime = value;  }}

        /// <summary>
        /// Returns the VariableId constant rather than a second literal, so the constant and the
        /// reported id cannot drift apart.
        /// </summary>
        public override UInt16 Variable_Id {
            get {  return TestVar3.VariableId; }
        }

		/// <summary>
		/// Category is fixed to UnitTesting and the interface id to BRAIN. Both are casts of enum
		/// members, so renumbering those enums changes what is reported here.
		/// </summary>
		public override UInt16 Category {
            get {  return (UInt16)Brimeto.Core.Variables.CategoryType.UnitTesting;}
        }

		public override byte Func_InterfaceId {
			get { return 	(byte)InterfaceId.BRAIN;; }
		}
		
		/// <summary>
		/// A constant hash keeps the rule that objects equal under Equals also hash alike, even
		/// though the fields can change through the setters. As a result, every instance falls into
		/// the same bucket of a hash-based collection.
		/// </summary>
		public override int GetHashCode() {
            return 0;
        }


        /// <summary>
        /// Returns true only when obj is exactly a TestVar3 and all twelve field pairs report
        /// Equals; the first differing field ends the check. A subclass instance has a different
        /// runtime type, so it goes to base.Equals instead. A null field on this instance throws a
        /// NullReferenceException when its Equals is called.
        /// </summary>
        public override bool Equals(System.Object obj) {
            if (obj == null) 
                return false;
            if (obj.GetType() == typeof(TestVar3)) {
                TestVar3 cObj = (TestVar3)obj;
        		if (!(this.valU8.Equals(cObj.valU8)))
    				return false;
        		if (!(this.valU16.Equals(cObj.valU16)))
    				return false;
        		if (!(this.valU32.Equals(cObj.valU32)))
    				return false;
        		if (!(this.valS8.Equals(cObj.valS8)))
    				return false;
        		if (!(this.valS16.Equals(cObj.valS16)))
    				return false;
        		if (!(this.valS32.Equals(cObj.valS32)))
    				return false;
        		if (!(this.valD32.Equals(cObj.valD32)))
    				return false;
        		if (!(this.valD64.Equals(cObj.valD64)))
    				return false;
        		if (!(this.valBlob.Equals(cObj.valBlob)))
    				return false;
        		if (!(this.valBool.Equals(cObj.valBool)))
    				return false;
        		if (!(this.valString.Equals(cObj.valString)))
    				return false;
        		if (!(this.valSyncTime.Equals(cObj.valSyncTime)))
    				return false;
				return true;
            } else return base.Equals(obj);
        }

        /// <summary>
        /// Casting to object makes the null tests compare references instead of calling this
        /// operator again. Traced: both null gives true; a null with b set gives false; a set with
        /// b null reaches Equals, which returns false for null.
        /// </summary>
        public static bool operator == (TestVar3 a, TestVar3 b) {
            if ( ((object)a == null) && ((object)b == null) )
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator != (TestVar3 a, TestVar3 b) {
            return !(a == b);
        }


        /// <summary>
        /// Each field writes itself into the same writer in turn, so the byte layout is the twelve
        /// encodings back to back. The catch only rethrows, so after a failure the stream keeps
        /// whatever was already written.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer ) {
            try {
                this.valU8.ToBinaryStream(writer);
                this.valU16.ToBinaryStream(writer);
                this.valU32.ToBinaryStream(writer);
                this.valS8.ToBinaryStream(writer);
                this.valS16.ToBinaryStream(writer);
                this.valS32.ToBinaryStream(writer);
                this.valD32.ToBinaryStream(writer);
                this.valD64.ToBinaryStream(writer);
                this.valBlob.ToBinaryStream(writer);
                this.valBool.ToBinaryStream(writer);
                this.valString.ToBinaryStream(writer);
                this.valSyncTime.ToBinaryStream(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in the order ToBinaryStream wrote them. Each UnPack assigns its field
        /// through an out argument, so if a later read throws, the fields read before it already
        /// hold their new values while Parsed becomes INVALID and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, Int32 count ) {
            try {
				
                Globals.UnPack<TU8>(reader, out this.valU8);
                Globals.UnPack<TU16>(reader, out this.valU16);
                Globals.UnPack<TU32>(reader, out this.valU32);
                Globals.UnPack<TS8>(reader, out this.valS8);
                Globals.UnPack<TS16>(reader, out this.valS16);
                Globals.UnPack<TS32>(reader, out this.valS32);
                Globals.UnPack<TD32>(reader, out this.valD32);
                Globals.UnPack<TD64>(reader, out this.valD64);
                Globals.UnPack<TBlob>(reader, out this.valBlob);
                Globals.UnPack<TBool>(reader, out this.valBool);
                Globals.UnPack<TStringA>(reader, out this.valString);
                Globals.UnPack<TSyncTime>(reader, out this.valSyncTime);

                // Reached only after all twelve reads succeed.
                Parsed = ParsedStatus.OK;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.INVALID;
                throw;
            }
        }

    }
}
