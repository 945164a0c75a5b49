using System;
using Brimeto.Types;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Types.Devices;
using System.IO;


namespace Brimeto.Core.Supervisor
{
    //====================================================================================================
    //
    // Category:     SpReadOnly
    // Id:       	 65298
    // Name:         Var_ActiveRadioFallback
    // About:        Information about the radio to use if the configured one is not availeble
    //
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Not used")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [Variable]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    public class Var_ActiveRadioFallback : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant to identify the type.
        /// </summary>
        public const ushort VariableId = 65298;
        
		/// <summary>
		/// Unlike the other types here, this holds a single LinkTypes value rather than a TArray,
		/// so it can never be a null list.
		/// </summary>
		private LinkTypes radio; 
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public Var_ActiveRadioFallback()
        {
            // Any is the value an instance has until it is set or parsed.
            radio = LinkTypes.Any; 
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public Var_ActiveRadioFallback(LinkTypes radio)
        {
            // Any LinkTypes value is accepted as given.
            this.radio = radio; 
        }
        
        [Description(null)]
        public LinkTypes Radio
        {
            get { return radio; }
            set { radio = value;  }
        }


        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        public override ushort Variable_Id
        {
            get { return VariableId;}
        }


        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        public override ushort Category
        {
            // 16 matches the types headed Category SpReadOnly, as this header does.
            get { return 16;}
        }


        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get { return 255; } // Function Id for scheduling
        }
	
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals when Radio is changed, so every
            // instance hashes alike.
            return 0;
        }
        
	    /// <summary>
	    /// Reserved for internal use.
	    /// </summary>
	    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not a public")]
		public override bool Equals(object obj)
		{
			if(obj==null) return false;
			// Exact type only, and anything else goes to base.Equals.
			if(obj.GetType() == typeof(Var_ActiveRadioFallback))
	        {
				Var_ActiveRadioFallback val = (Var_ActiveRadioFallback)obj;
                // Compares the enum values, so two instances holding the same LinkTypes are equal.
                if (!radio.Equals(val.radio)) return false;
				return true;
	        }
	        else return base.Equals(obj); // Many types can only be checked on base type level
		}

	    /// Reserved for internal use.
	    /// This is provided to increase readability.
        /// <param name="a">First value</param>
        /// <param name="b">Second value</param>
        /// <return>True if equal</return>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public static bool operator ==(Var_ActiveRadioFallback a, Var_ActiveRadioFallback b)
		{
            // The casts to object stop this operator from calling itself. A null left side equals
            // only a null right side.
            if ((object)a == null && (object)b == null) return true;
			if((object)a == null) return false;
            return a.Equals(b);
		}
        
        /// <summary>
        /// Reserved for internal use.
        /// This is provided to increase readability.
        /// </summary>
        /// <param name="a">First value</param>
        /// <param name="b">Second value</param>
        /// <return>True if not equal</return>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public static bool operator !=(Var_ActiveRadioFallback a, Var_ActiveRadioFallback b)
		{
			return !(a==b);
		}
		

	    /// <summary>
	    /// Reserved for internal use.
	    /// Writes to binary writer
	    /// </summary>
	    /// <param name="writer">The writer</param>
	    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not a public")]
        public override void ToBinaryStream(BinaryWriter writer)
        {
			try
			{
                // The enum goes through CalrivoSerializeRoot.WriteEnum, so its encoding on the
                // wire is whatever that helper writes. ParseBinaryStream must use the matching
                // ReadEnum.
                CalrivoSerializeRoot.WriteEnum<LinkTypes>(radio, writer);
			}
            catch (Exception)
            {
                // Rethrown unchanged.
                throw;
            }
        }

	    /// <summary>
	    /// Reserved for internal use.
	    /// Reads from binary reader 
	    /// </summary>
	    /// <param name="reader">The reader</param>
	    /// <param name="count">Ignored for this type</param>
	    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not a public")]
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The ReadEnum result is cast to LinkTypes, and the cast itself does not check
                // that the value is a named member. count is ignored.
                radio = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
                // Set only after the enum has been read. A throw leaves ParseError and propagates.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
