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
    // Id:       	 65291
    // Name:         MountedDevicesV2
    // About:        Holds information about mounted HW
    //
    [Variable]
    [Description(null)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    public class MountedDevicesV2 : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant. Each type in this group has its own value, so
        /// changing it makes the type answer to a different id.
        /// </summary>
        public const ushort VariableId = 65291;
        
        private TArray<MountedDeviceV2> devices;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public MountedDevicesV2()
        {
            // Starts with an empty list, not null, because Equals and ToBinaryStream call into the
            // field with no null check.
            devices = new TArray<MountedDeviceV2>(); 
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public MountedDevicesV2(TArray<MountedDeviceV2> devices)
        {
            // Stores the argument as given, with no null check. It must hold a list, or Equals and
            // ToBinaryStream fail when they call into it.
            this.devices = devices; 
        }
        
        /// <summary>
        /// List of mounted devices expected to be reported in from devices at startup otherwise errors are genereated.
        /// </summary>
        [Description("List of mounted devices expected to be reported in from devices at startup otherwise errors are genereated.")]
        public MountedDeviceV2[] Devices
        {
            get { return (MountedDeviceV2[])devices; }
            // The setter goes through TArray's conversion from an array, and the getter through
            // its explicit cast back to an array.
            set { devices = value;  }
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
            // 2 is the value returned by the types headed Category Supervisor. The types headed
            // SpReadOnly return 16.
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
            // A constant hash stays consistent with Equals even after the setter swaps the list,
            // so every instance hashes alike.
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
			// This is an exact type test, so an instance of a subclass fails it and falls through
			// to base.Equals.
			if(obj.GetType() == typeof(MountedDevicesV2))
	        {
				MountedDevicesV2 val = (MountedDevicesV2)obj;
                // The result depends entirely on TArray.Equals for the list.
                if (!devices.Equals(val.devices)) return false;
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
        public static bool operator ==(MountedDevicesV2 a, MountedDevicesV2 b)
		{
            // The casts to object keep this operator from calling itself. Two nulls are equal, a
            // null left side against a value is not, and a null right side reaches Equals, which
            // returns false.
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
        public static bool operator !=(MountedDevicesV2 a, MountedDevicesV2 b)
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
                // The single list is the whole binary layout. ParseBinaryStream must read the same
                // field.
                devices.ToBinaryStream(writer);
			}
            catch (Exception)
            {
                // A bare throw passes the exception on with its original stack trace.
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
                // count plays no part in reading this type.
                Globals.UnPack(reader, out devices); // Configurable object
                // Parsed is set only after the read returns. On failure it becomes ParseError and
                // the exception still reaches the caller.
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
