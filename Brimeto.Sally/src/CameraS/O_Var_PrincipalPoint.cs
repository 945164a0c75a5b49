/*
 * Wraps the device variable with id 6915, an array of PrincipalPoint entries in category 1 under
 * interface 27. A TArray field holds the entries, and a property exposes them as PrincipalPoint[].
 * Serialization delegates to the TArray. Parsing unpacks a new TArray, then sets Parsed to
 * ParsedOk, or to ParsedFailed before rethrowing. Equality is decided by TArray.Equals for
 * exact-type matches, and == and != are defined through it. The class is marked [Obsolete].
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
	/// Variable PrincipalPoint
	/// </summary>
    [Variable()]
	[Description("")]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#pragma warning disable 612
[Obsolete]
#pragma warning restore 612
    public class O_Var_PrincipalPoint : VariableType {

        #region Fields

        /// <summary>
        /// This holds all the variable's data; the default constructor starts it as an empty
        /// TArray.
        /// </summary>
        private TArray<PrincipalPoint> principalPoint;
		/// <summary>
		/// This id separates the variable from its neighbours in this namespace, which use ids 6914
		/// through 6922.
		/// </summary>
		public const ushort VariableId = 6915;
        #endregion

        #region Constructors

        public O_Var_PrincipalPoint() {
			this.principalPoint = new TArray<PrincipalPoint>();
        }

        public O_Var_PrincipalPoint(TArray<PrincipalPoint> principalPoint) {
			this.principalPoint = principalPoint;
        }

        #endregion

        #region Properties
		[Description("")]
		public PrincipalPoint[] PrincipalPoint {
			get {
				return this.principalPoint;
			}
			set {
				this.principalPoint = value;
			}
		}
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }
        public override ushort Category
        {
            // Category 1 is shared with the two TransformParams variables.
            get { return 1; }
        }
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        #endregion

        #region Methods
        public override int GetHashCode() {
            // The hash is a constant 0, so it stays consistent with Equals whatever the array
            // contents.
            return 0;
        }

        public override bool Equals(object obj) {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(O_Var_PrincipalPoint)){
                var other = (O_Var_PrincipalPoint)obj;
                // The comparison goes through TArray.Equals, so what counts as equal arrays is
                // decided there.
                if (!this.principalPoint.Equals(other.principalPoint))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator == (O_Var_PrincipalPoint a,O_Var_PrincipalPoint b){
            if (object.ReferenceEquals(a,null) && object.ReferenceEquals(b,null))
                return true;
            
            // The left operand must be checked here because calling a.Equals on a null reference
            // would throw.
            if (object.ReferenceEquals(a,null))
                return false;

            return a.Equals(b);
        }

        public static bool operator != (O_Var_PrincipalPoint a,O_Var_PrincipalPoint b){
            return !(a == b);
        }
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				this.principalPoint.ToBinaryStream(writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				// On success the field is a new TArray from the stream; on failure Parsed is set
				// before the exception propagates.
				Globals.UnPack<TArray<PrincipalPoint>>(reader,out this.principalPoint);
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
