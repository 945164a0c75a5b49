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
    // Category:     Supervisor
    // Id:       	 65297
    // Name:         Var_ActiveRadio
    // About:        List of selected radios
    //
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [Variable]
    [Description(null)]
    public class Var_ActiveRadio : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant. Var_Links carries the same element type under its own
        /// id.
        /// </summary>
        public const ushort VariableId = 65297;
        
        private TArray<LinkTypeWrap> radios;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public Var_ActiveRadio()
        {
            // An empty list keeps the field non-null for Equals and ToBinaryStream, which call
            // into it unchecked.
            radios = new TArray<LinkTypeWrap>(); 
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public Var_ActiveRadio(TArray<LinkTypeWrap> radios)
        {
            // Stored as passed, with no null check, so the argument must be a list.
            this.radios = radios; 
        }
        
        /// <summary>
        /// Reserved.
        /// </summary>
        [Description(null)]
        public LinkTypeWrap[] Radios
        {
            get { return (LinkTypeWrap[])radios; }
            // The setter goes through TArray's conversion from an array, and the getter uses the
            // explicit cast back.
            set { radios = value;  }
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
            // 2, as the other types headed Category Supervisor return.
            get { return 2;}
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
            // A constant hash stays in step with Equals as the list changes, so every instance
            // hashes alike.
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
			// Requires exactly Var_ActiveRadio, so a Var_Links holding the same radios is not
			// compared field by field.
			if(obj.GetType() == typeof(Var_ActiveRadio))
	        {
				Var_ActiveRadio val = (Var_ActiveRadio)obj;
                // The result is whatever TArray.Equals decides.
                if (!radios.Equals(val.radios)) return false;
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
        public static bool operator ==(Var_ActiveRadio a, Var_ActiveRadio b)
		{
            // Casting to object avoids recursion. Both null is true, a null left side alone is
            // false, and a null right side makes Equals return false.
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
        public static bool operator !=(Var_ActiveRadio a, Var_ActiveRadio b)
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
                // Writes the one list that ParseBinaryStream reads back.
                radios.ToBinaryStream(writer);
			}
            catch (Exception)
            {
                // Rethrown as is, with the stack trace kept.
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
                // count is ignored.
                Globals.UnPack(reader, out radios); // Configurable object
                // Reached only after the list is read. A throw sets ParseError and is passed on.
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
