/*
 * Wraps the device variable with id 6914, the lowest id among the variables here, holding an array
 * of ImageSensorConfiguration entries in category 16 under interface 27. The class stores the
 * entries in a TArray and exposes them as an array property. It writes and reads them through the
 * TArray's binary form. Equality is implemented by delegating to the array, with a constant hash
 * code. Parse outcomes go to Parsed, and exceptions are rethrown. The class is marked [Obsolete].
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
	/// Variable ImageSensorConfiguration
	/// </summary>
    [Variable()]
	[Description("")]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#pragma warning disable 612
[Obsolete]
#pragma warning restore 612
    public class Var_ImageSensorConfiguration : VariableType {

        #region Fields

        /// <summary>
        /// The field shares its name with its element type, so inside the class the name refers to
        /// the field.
        /// </summary>
        private TArray<ImageSensorConfiguration> imageSensorConfiguration;
		/// <summary>
		/// Variable_Id returns this constant; 6914 is distinct from the other variables' ids.
		/// </summary>
		public const ushort VariableId = 6914;
        #endregion

        #region Constructors

        public Var_ImageSensorConfiguration() {
			// A new instance carries an empty array until a value is assigned or parsed.
			this.imageSensorConfiguration = new TArray<ImageSensorConfiguration>();
        }

        public Var_ImageSensorConfiguration(TArray<ImageSensorConfiguration> imageSensorConfiguration) {
			this.imageSensorConfiguration = imageSensorConfiguration;
        }

        #endregion

        #region Properties
		[Description("")]
		public ImageSensorConfiguration[] ImageSensorConfiguration {
			get {
				return this.imageSensorConfiguration;
			}
			set {
				this.imageSensorConfiguration = value;
			}
		}
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }
        public override ushort Category
        {
            // Category 16 is used only by this variable among the ones here.
            get { return 16; }
        }
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        #endregion

        #region Methods
        public override int GetHashCode() {
            // A constant hash of 0 is equal for all instances, so it never contradicts Equals.
            return 0;
        }

        public override bool Equals(object obj) {
            if (obj == null)
                return false;

            // Only an exact O-type match reaches the field comparison, and a non-matching type
            // falls through to base.Equals.
            if (obj.GetType() == typeof(Var_ImageSensorConfiguration)){
                var other = (Var_ImageSensorConfiguration)obj;
                // The arrays are compared through TArray.Equals, and a false result makes the
                // whole comparison false.
                if (!this.imageSensorConfiguration.Equals(other.imageSensorConfiguration))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator == (Var_ImageSensorConfiguration a,Var_ImageSensorConfiguration b){
            if (object.ReferenceEquals(a,null) && object.ReferenceEquals(b,null))
                return true;
            
            // The left operand is checked for null here because a.Equals would throw on a null
            // reference.
            if (object.ReferenceEquals(a,null))
                return false;

            return a.Equals(b);
        }

        public static bool operator != (Var_ImageSensorConfiguration a,Var_ImageSensorConfiguration b){
            return !(a == b);
        }
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The variable's payload is exactly the TArray's serialized form.
				this.imageSensorConfiguration.ToBinaryStream(writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				// UnPack replaces the field through `out`; Parsed is set to ParsedOk only after it
				// returns.
				Globals.UnPack<TArray<ImageSensorConfiguration>>(reader,out this.imageSensorConfiguration);
                this.Parsed = ParsedStatus.ParsedOk;
			}
			catch (System.Exception){
				// On failure the flag is set and the same exception is rethrown to the caller.
				this.Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
        }

        #endregion

    }
}
