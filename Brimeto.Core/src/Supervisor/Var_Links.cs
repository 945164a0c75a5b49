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
    // Id:       	 65296
    // Name:         Var_Links
    //
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [Variable]
    [Description(null)]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    public class Var_Links : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant. Var_ActiveRadio holds the same element type, so this
        /// id is what tells the two apart.
        /// </summary>
        public const ushort VariableId = 65296;
        
        private TArray<LinkTypeWrap> links;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public Var_Links()
        {
            // Starts empty so that Equals and ToBinaryStream never call into a null field.
            links = new TArray<LinkTypeWrap>(); 
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public Var_Links(TArray<LinkTypeWrap> links)
        {
            // The argument is kept as given, with no null check, and must be a list.
            this.links = links; 
        }
        
        /// <summary>
        /// Reserved.
        /// </summary>
        [Description(null)]
        public LinkTypeWrap[] Links
        {
            get { return (LinkTypeWrap[])links; }
            // The setter relies on TArray's conversion from an array, and the getter casts back.
            set { links = value;  }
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
            // 2 matches the other types headed Category Supervisor.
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
            // Returning 0 keeps the hash consistent with Equals whatever the list holds, so every
            // instance shares one hash.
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
			// Exact type only. A subclass, or a Var_ActiveRadio holding the same list, goes to
			// base.Equals.
			if(obj.GetType() == typeof(Var_Links))
	        {
				Var_Links val = (Var_Links)obj;
                // The comparison depends on TArray.Equals.
                if (!links.Equals(val.links)) return false;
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
        public static bool operator ==(Var_Links a, Var_Links b)
		{
            // The casts to object avoid calling this operator again. Two nulls are equal, a null
            // left side is not, and a null right side is handled by Equals.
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
        public static bool operator !=(Var_Links a, Var_Links b)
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
                // The single list is the whole binary layout and must match what ParseBinaryStream
                // reads.
                links.ToBinaryStream(writer);
			}
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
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
                // count has no effect on this read.
                Globals.UnPack(reader, out links); // Configurable object
                // Set only after the list is read. On failure Parsed is ParseError and the
                // exception propagates.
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
