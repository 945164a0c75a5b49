/*
 * Wraps the device variable with id 6918, an array of DataRegisterPair entries in category 32
 * under interface 27. It matches Var_FlipSettings and Var_VgaSettings in layout, differing only in
 * id. The array lives in a TArray field exposed as DataRegisterPair[], is written and parsed
 * through the TArray, and drives Equals and ==. Parsing sets Parsed to ParsedOk, or to
 * ParsedFailed and rethrows. The class is marked [Obsolete].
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
	/// Variable JpgSettings
	/// </summary>
    [Variable()]
	[Description("")]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#pragma warning disable 612
[Obsolete]
#pragma warning restore 612
    public class Var_JpgSettings : VariableType {

        #region Fields

        /// <summary>
        /// This TArray is the only state, so two instances differ only in these pairs.
        /// </summary>
        private TArray<DataRegisterPair> dataRegisterPairs;
		/// <summary>
		/// 6918 is one above Var_VgaSettings' 6917, and it is what distinguishes this variable on
		/// the interface.
		/// </summary>
		public const ushort VariableId = 6918;
        #endregion

        #region Constructors

        public Var_JpgSettings() {
			// Initialising to an empty TArray lets ToBinaryStream and Equals run on a new
			// instance.
			this.dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        public Var_JpgSettings(TArray<DataRegisterPair> dataRegisterPairs) {
			this.dataRegisterPairs = dataRegisterPairs;
        }

        #endregion

        #region Properties
		[Description("")]
		public DataRegisterPair[] DataRegisterPairs {
			get {
				// The getter hands out the pairs as a plain array through TArray's conversion.
				return this.dataRegisterPairs;
			}
			set {
				this.dataRegisterPairs = value;
			}
		}
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }
        public override ushort Category
        {
            get { return 32; }
        }
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        #endregion

        #region Methods
        public override int GetHashCode() {
            // This returns the same hash, 0, whatever the pairs are.
            return 0;
        }

        public override bool Equals(object obj) {
            if (obj == null)
                return false;

            // Matching is by exact runtime type, so a Var_FlipSettings with identical pairs still
            // takes the base.Equals path.
            if (obj.GetType() == typeof(Var_JpgSettings)){
                var other = (Var_JpgSettings)obj;
                if (!this.dataRegisterPairs.Equals(other.dataRegisterPairs))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator == (Var_JpgSettings a,Var_JpgSettings b){
            // Both null yields true, and a null only on the left yields false; everything else
            // goes through Equals.
            if (object.ReferenceEquals(a,null) && object.ReferenceEquals(b,null))
                return true;
            
            if (object.ReferenceEquals(a,null))
                return false;

            return a.Equals(b);
        }

        public static bool operator != (Var_JpgSettings a,Var_JpgSettings b){
            return !(a == b);
        }
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The TArray writes the pairs, so any change to the element format belongs in
				// DataRegisterPair and TArray.
				this.dataRegisterPairs.ToBinaryStream(writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				// Parsing replaces the field and then marks the variable ParsedOk; an exception
				// marks it ParsedFailed and is rethrown.
				Globals.UnPack<TArray<DataRegisterPair>>(reader,out this.dataRegisterPairs);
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
