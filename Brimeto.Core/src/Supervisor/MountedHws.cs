using System;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Types.Devices;
using System.IO;


namespace Brimeto.Core.Supervisor
{
    //====================================================================================================
    //
    // Category:     Supervisor
    // Id:       	 65299
    // Name:         MountedHws
    // About:        Holds information about mounted HW that the supervisor should report hw capabilities for
    //
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [Variable]
    [Obsolete]
    [Description("Holds information about mounted HW that the supervisor should report hw capabilities for")]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    public class MountedHws : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant. The type is marked Obsolete, yet it still has its id,
        /// equality and binary read and write.
        /// </summary>
        public const ushort VariableId = 65299;
        
        private TArray<MountedHw> hardwares;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public MountedHws()
        {
            // Starts with an empty list so that Equals and ToBinaryStream never meet a null field.
            hardwares = new TArray<MountedHw>(); 
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public MountedHws(TArray<MountedHw> hardwares)
        {
            // The argument is stored without a null check and must be a list.
            this.hardwares = hardwares; 
        }
        
        /// <summary>
        /// List of MountedHw
        /// </summary>
        [Description("List of MountedHw")]
        public MountedHw[] Hardwares
        {
            get { return (MountedHw[])hardwares; }
            // The setter uses TArray's conversion from an array, and the getter its cast back.
            set { hardwares = value;  }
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
            // A constant hash stays consistent with Equals while the list changes, so every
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
			// Exact type match only. A subclass goes to base.Equals.
			if(obj.GetType() == typeof(MountedHws))
	        {
				MountedHws val = (MountedHws)obj;
                // The comparison depends on TArray.Equals for the two lists.
                if (!hardwares.Equals(val.hardwares)) return false;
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
        public static bool operator ==(MountedHws a, MountedHws b)
		{
            // The casts to object prevent recursion. Two nulls are equal, a null left side against
            // a value is not, and a null right side reaches Equals.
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
        public static bool operator !=(MountedHws a, MountedHws b)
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
                // The one list is the whole layout that ParseBinaryStream reads back.
                hardwares.ToBinaryStream(writer);
			}
            catch (Exception)
            {
                // A bare throw keeps the stack trace.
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
                // count is ignored for this type.
                Globals.UnPack(reader, out hardwares); // Configurable object
                // Set only after the list is read. On failure Parsed is ParseError and the
                // exception goes on to the caller.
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
