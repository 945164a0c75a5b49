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
    // Id:       	 65295
    // Name:         StateTimeOutsV1
    // About:        Configuration supervisor timeouts.
    //
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description(null)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [Variable]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    public class StateTimeOutsV1 : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant to identify the type.
        /// </summary>
        public const ushort VariableId = 65295;
        
        /// <summary>
        /// Seconds before setting comatose state
        /// </summary>
		private TU32 systemIdleDetachDevices; 
		
        /// <summary>
        /// Seconds to stay in comatose state
        /// </summary>
		private TU32 systemSuspend; 
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public StateTimeOutsV1()
        {
            // 300 seconds is 5 minutes without a client or an active session before the comatose
            // state.
            systemIdleDetachDevices = new TU32(300); // Seconds
            // The property description treats values from 4000000000 up to the maximum as
            // infinity. This default therefore sits at the start of that range and disables
            // suspend.
            systemSuspend = new TU32(4000000000); // Seconds
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public StateTimeOutsV1(TU32 systemIdleDetachDevices, TU32 systemSuspend)
        {
            // Both values are stored as passed, with no range check. Any value from 4000000000
            // upward in systemSuspend means suspend is not used.
            this.systemIdleDetachDevices = systemIdleDetachDevices; 
            this.systemSuspend = systemSuspend; 
        }
        
        /// <summary>
        /// Seconds before setting comatose state, When there are no client and no active session we start by going to comatose state (before suspending device)
        /// </summary>
        [Description("Seconds before setting comatose state, When there are no client and no active session we start by going to comatose state (before suspending device)")]
        public TU32 SystemIdleDetachDevices
        {
            get { return systemIdleDetachDevices; }
            // The value is in seconds. For example, 600 waits 10 minutes before the comatose
            // state.
            set { systemIdleDetachDevices = value;  }
        }
        
        /// <summary>
        /// Seconds to stay in comatose state, before going to suspend. Values from 4000000000 and up to max represents infinity (suspend wil not be used).
        /// </summary>
        [Description("Seconds to stay in comatose state, before going to suspend. Values from 4000000000 and up to max represents infinity (suspend wil not be used).")]
        public TU32 SystemSuspend
        {
            get { return systemSuspend; }
            // The value is in seconds. For example, 3600 suspends after an hour in the comatose
            // state, while 4000000000 or more never suspends.
            set { systemSuspend = value;  }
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
            // 16 is the value returned by the types headed Category SpReadOnly.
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
            // A constant hash stays consistent with Equals when the setters change either timeout.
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
			// Only an exact StateTimeOutsV1 is compared field by field, and anything else goes to
			// base.Equals.
			if(obj.GetType() == typeof(StateTimeOutsV1))
	        {
				StateTimeOutsV1 val = (StateTimeOutsV1)obj;
                // Both timeouts must be equal, compared through TU32.Equals.
                if (!systemIdleDetachDevices.Equals(val.systemIdleDetachDevices)) return false;
                if (!systemSuspend.Equals(val.systemSuspend)) return false;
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
        public static bool operator ==(StateTimeOutsV1 a, StateTimeOutsV1 b)
		{
            // Casting to object prevents recursion into this operator. A null on the left equals
            // only another null.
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
        public static bool operator !=(StateTimeOutsV1 a, StateTimeOutsV1 b)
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
                // The idle timeout goes first and the suspend timeout second. ParseBinaryStream
                // reads them in that order, so swapping either side exchanges the two values.
                systemIdleDetachDevices.ToBinaryStream(writer);
                systemSuspend.ToBinaryStream(writer);
			}
            catch (Exception)
            {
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
                // count is ignored. If the second read fails, the idle timeout has already been
                // replaced.
                Globals.UnPack(reader, out systemIdleDetachDevices); // Configurable object
                Globals.UnPack(reader, out systemSuspend); // Configurable object
                // This is reached only when both timeouts were read.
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
