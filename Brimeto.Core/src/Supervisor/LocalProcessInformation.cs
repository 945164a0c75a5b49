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
    // Id:       	 65292
    // Name:         LocalProcessInformation
    // About:        Information about running processes.
    //
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [Variable]
    [Description(null)]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    public class LocalProcessInformation : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant, which sets this type apart from the others in the
        /// group.
        /// </summary>
        public const ushort VariableId = 65292;
        
        private TArray<LocalProcessInfo> processInfoList;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public LocalProcessInformation()
        {
            // The empty list keeps Equals and ToBinaryStream from meeting a null field, since
            // neither checks for one.
            processInfoList = new TArray<LocalProcessInfo>(); 
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public LocalProcessInformation(TArray<LocalProcessInfo> processInfoList)
        {
            // The argument is kept as passed, with no null check, and it must be a list for the
            // later calls to work.
            this.processInfoList = processInfoList; 
        }


      /// <summary>
      /// Reserved for internal use.
      /// </summary>
        [Description(null)]
        public LocalProcessInfo[] ProcessInfoList
        {
            get { return (LocalProcessInfo[])processInfoList; }
            // The setter relies on TArray's conversion from an array, and the getter casts back
            // the other way.
            set { processInfoList = value;  }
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
            // Returning 0 keeps equal instances hashing alike however the list changes later, so
            // every instance shares one hash.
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
			// Only an exact LocalProcessInformation compares field by field. A subclass or another
			// type goes to base.Equals.
			if(obj.GetType() == typeof(LocalProcessInformation))
	        {
				LocalProcessInformation val = (LocalProcessInformation)obj;
                // Equality here is whatever TArray.Equals decides for the two lists.
                if (!processInfoList.Equals(val.processInfoList)) return false;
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
        public static bool operator ==(LocalProcessInformation a, LocalProcessInformation b)
		{
            // Casting to object avoids recursion into this operator. Both null gives true, a null
            // left side alone gives false, and a null right side is left to Equals.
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
        public static bool operator !=(LocalProcessInformation a, LocalProcessInformation b)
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
                // Writes the one list. Any added field must be written and read in the same
                // position.
                processInfoList.ToBinaryStream(writer);
			}
            catch (Exception)
            {
                // A bare throw rethrows unchanged and keeps the stack trace.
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
                // The count argument is ignored.
                Globals.UnPack(reader, out processInfoList); // Configurable object
                // The status changes to Parsed only once the list has been read. A throw marks
                // ParseError and then propagates.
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
