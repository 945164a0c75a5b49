/*
 * Wraps the device variable with id 6920, described as the rotation and translation of the camera
 * relative to the camera holder. It holds an array of TransformParams in category 1 under
 * interface 27. A TArray field backs an array-typed property, and the binary writer, the parser,
 * equality and the == operator all route through that field. Parsing reports its outcome in Parsed
 * and rethrows on failure. The class is marked [Obsolete].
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
	/// Variable CamToTelescope
	/// </summary>
    [Variable()]
	[Description("Rotation and translation of camera with respect to camera holder")]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#pragma warning disable 612
[Obsolete]
#pragma warning restore 612
    public class Var_CamToTelescope : VariableType {

        #region Fields

        /// <summary>
        /// This has the same shape as the field in O_Var_TelescopeToInstrument; only the variable
        /// id and description tell the two apart.
        /// </summary>
        private TArray<TransformParams> transformParams;
		/// <summary>
		/// This is one below O_Var_TelescopeToInstrument's 6921.
		/// </summary>
		public const ushort VariableId = 6920;
        #endregion

        #region Constructors

        public Var_CamToTelescope() {
			// The field never starts as null when built through this constructor; the other
			// constructor stores whatever it is given.
			this.transformParams = new TArray<TransformParams>();
        }

        public Var_CamToTelescope(TArray<TransformParams> transformParams) {
			this.transformParams = transformParams;
        }

        #endregion

        #region Properties
		[Description("")]
		public TransformParams[] TransformParams {
			get {
				// The getter converts the TArray to a TransformParams[] using TArray's own
				// conversion.
				return this.transformParams;
			}
			set {
				this.transformParams = value;
			}
		}
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }
        public override ushort Category
        {
            get { return 1; }
        }
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        #endregion

        #region Methods
        public override int GetHashCode() {
            // A constant hash of 0 means any two instances collide in hashed collections, and
            // Equals decides.
            return 0;
        }

        public override bool Equals(object obj) {
            if (obj == null)
                return false;

            // A subclass instance or an unrelated object goes to base.Equals instead of the array
            // comparison.
            if (obj.GetType() == typeof(Var_CamToTelescope)){
                var other = (Var_CamToTelescope)obj;
                if (!this.transformParams.Equals(other.transformParams))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator == (Var_CamToTelescope a,Var_CamToTelescope b){
            // Null on both sides yields true; null only on the left yields false.
            if (object.ReferenceEquals(a,null) && object.ReferenceEquals(b,null))
                return true;
            
            if (object.ReferenceEquals(a,null))
                return false;

            return a.Equals(b);
        }

        public static bool operator != (Var_CamToTelescope a,Var_CamToTelescope b){
            return !(a == b);
        }
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The entire payload is the TArray's own binary form.
				this.transformParams.ToBinaryStream(writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				Globals.UnPack<TArray<TransformParams>>(reader,out this.transformParams);
                // Parsed is set only after UnPack completes; on an exception it becomes
                // ParsedFailed and the exception is rethrown.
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
