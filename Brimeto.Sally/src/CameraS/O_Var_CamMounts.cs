/*
 * Wraps the device variable with id 6922, an array of Mount entries in category 2 under interface
 * 27, for binary exchange and property-grid display. The array is held in a TArray field, which
 * the Mount property exposes as a plain array in both directions. ToBinaryStream delegates the
 * whole payload to the TArray, and ParseBinaryStream replaces the field with a freshly unpacked
 * one. Equality compares the arrays through TArray.Equals. The class is marked [Obsolete].
 */
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System;

using Brimeto.Sally;
using Brimeto.Sally.CameraS;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Variable CamMounts
	/// </summary>
    [Variable()]
	[Description("")]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#pragma warning disable 612
[Obsolete]
#pragma warning restore 612
    public class O_Var_CamMounts : VariableType {

        #region Fields

        /// <summary>
        /// This field is the variable's entire state; serialization, parsing and equality all work
        /// through it.
        /// </summary>
        private TArray<Mount> mount;
		/// <summary>
		/// Variable_Id returns this constant, so the id lives in one place.
		/// </summary>
		public const ushort VariableId = 6922;
        #endregion

        #region Constructors

        public O_Var_CamMounts() {
			this.mount = new TArray<Mount>();
        }

        public O_Var_CamMounts(TArray<Mount> mount) {
			this.mount = mount;
        }

        #endregion

        #region Properties
		[Description("")]
		public Mount[] Mount {
			get {
				// The getter and setter rely on conversions between TArray<Mount> and Mount[]
				// supplied by TArray.
				return this.mount;
			}
			set {
				this.mount = value;
			}
		}
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }
        public override ushort Category
        {
            get { return 2; }
        }
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        #endregion

        #region Methods
        public override int GetHashCode() {
            // Every instance hashes to 0, so hashed collections put all of them in one bucket and
            // leave the decision to Equals.
            return 0;
        }

        public override bool Equals(object obj) {
            if (obj == null)
                return false;

            // Only an object of exactly this type, not a subclass, gets the array comparison;
            // anything else falls through to base.Equals.
            if (obj.GetType() == typeof(O_Var_CamMounts)){
                var other = (O_Var_CamMounts)obj;
                if (!this.mount.Equals(other.mount))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator == (O_Var_CamMounts a,O_Var_CamMounts b){
            // Two null operands count as equal; a null left operand against a non-null right one
            // does not.
            if (object.ReferenceEquals(a,null) && object.ReferenceEquals(b,null))
                return true;
            
            if (object.ReferenceEquals(a,null))
                return false;

            // When b is null this reaches Equals(null), which returns false.
            return a.Equals(b);
        }

        public static bool operator != (O_Var_CamMounts a,O_Var_CamMounts b){
            return !(a == b);
        }
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				this.mount.ToBinaryStream(writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				// This replaces the field with the unpacked array instead of refilling the
				// existing one.
				Globals.UnPack<TArray<Mount>>(reader,out this.mount);
                this.Parsed = ParsedStatus.ParsedOk;
			}
			catch (System.Exception){
				this.Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
        }

        #endregion

    }
}
