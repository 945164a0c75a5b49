/*
 * Holds nine LED cycle-duty sequences, one for each supervisor state (off, boot, configure, power
 * save, run, service, update) and two for battery warning and critical modes. Each sequence is
 * kept internally as a TArray and exposed as a plain LedCycleDuty array. ToBinaryStream writes the
 * nine sequences in a fixed order, and ParseBinaryStream reads them back in that same order.
 * Equals compares the nine fields one by one. ParseBinaryStream records its outcome in the
 * inherited Parsed status.
 */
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
    // Id:       	 65294
    // Name:         LedControllerData
    // About:        Controls the LED behavior through configuration
    //
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Contains led blink information for different states and modes")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    [SuppressMessage("Microsoft.Interoperability", "CA1403:ReviewVisibleEventHandlers", Justification = "Generated code")]
    public class LedControllerData : VariableType
    {        
        /// <summary>
        /// Variable_Id returns this constant, so the static id and the per-instance id always
        /// match.
        /// </summary>
        public const ushort VariableId = 65294;
        
        /// <summary>
        /// The nine fields below are declared in the same order in which they are serialized,
        /// parsed and compared.
        /// </summary>
        private TArray<LedCycleDuty> stateOff;
        private TArray<LedCycleDuty> stateBoot;
        private TArray<LedCycleDuty> stateConfigure;
        private TArray<LedCycleDuty> statePowerSave;
        private TArray<LedCycleDuty> stateRun;
        private TArray<LedCycleDuty> stateService;
        private TArray<LedCycleDuty> stateUpdate;
        private TArray<LedCycleDuty> modeBatteryWarning;
        private TArray<LedCycleDuty> modeBatteryCritical;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        public LedControllerData()
        {
            // Each field gets its own fresh TArray, so a default instance never shares a sequence
            // with another instance and can be serialized or compared without a null field.
            stateOff = new TArray<LedCycleDuty>(); 
            stateBoot = new TArray<LedCycleDuty>(); 
            stateConfigure = new TArray<LedCycleDuty>(); 
            statePowerSave = new TArray<LedCycleDuty>(); 
            stateRun = new TArray<LedCycleDuty>(); 
            stateService = new TArray<LedCycleDuty>(); 
            stateUpdate = new TArray<LedCycleDuty>(); 
            modeBatteryWarning = new TArray<LedCycleDuty>(); 
            modeBatteryCritical = new TArray<LedCycleDuty>(); 
        }
        
        /// <summary>
        /// Construct with all properties.
        /// </summary>
        public LedControllerData(TArray<LedCycleDuty> stateOff, TArray<LedCycleDuty> stateBoot, TArray<LedCycleDuty> stateConfigure, TArray<LedCycleDuty> statePowerSave, TArray<LedCycleDuty> stateRun, TArray<LedCycleDuty> stateService, TArray<LedCycleDuty> stateUpdate, TArray<LedCycleDuty> modeBatteryWarning, TArray<LedCycleDuty> modeBatteryCritical)
        {
            // The arrays are stored as passed in, with no null check, so a null argument stays
            // null until the matching setter or a parse replaces it.
            this.stateOff = stateOff; 
            this.stateBoot = stateBoot; 
            this.stateConfigure = stateConfigure; 
            this.statePowerSave = statePowerSave; 
            this.stateRun = stateRun; 
            this.stateService = stateService; 
            this.stateUpdate = stateUpdate; 
            this.modeBatteryWarning = modeBatteryWarning; 
            this.modeBatteryCritical = modeBatteryCritical; 
        }
        
        [Description(null)]
        public LedCycleDuty[] StateOff
        {
            // The getter converts the TArray with an explicit cast, and the setter relies on a
            // conversion from LedCycleDuty[] back to TArray; every property below follows the same
            // pattern.
            get { return (LedCycleDuty[])stateOff; }
            set { stateOff = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] StateBoot
        {
            get { return (LedCycleDuty[])stateBoot; }
            set { stateBoot = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] StateConfigure
        {
            get { return (LedCycleDuty[])stateConfigure; }
            set { stateConfigure = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] StatePowerSave
        {
            get { return (LedCycleDuty[])statePowerSave; }
            set { statePowerSave = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] StateRun
        {
            get { return (LedCycleDuty[])stateRun; }
            set { stateRun = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] StateService
        {
            get { return (LedCycleDuty[])stateService; }
            set { stateService = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] StateUpdate
        {
            get { return (LedCycleDuty[])stateUpdate; }
            set { stateUpdate = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] ModeBatteryWarning
        {
            get { return (LedCycleDuty[])modeBatteryWarning; }
            set { modeBatteryWarning = value;  }
        }
        
        [Description(null)]
        public LedCycleDuty[] ModeBatteryCritical
        {
            get { return (LedCycleDuty[])modeBatteryCritical; }
            set { modeBatteryCritical = value;  }
        }


        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        public override ushort Variable_Id
        {
            // The instance reports the class constant rather than a stored value, so the id cannot
            // change per object.
            get { return VariableId;}
        }


        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        public override ushort Category
        {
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
            // Every instance returns the same hash, so hash-based collections put all instances in
            // one bucket and decide equality through Equals.
            return 0;
        }
        
	    /// <summary>
	    /// Reserved for internal use.
	    /// </summary>
	    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not a public")]
		public override bool Equals(object obj)
		{
			// A null argument is never equal, even when this instance holds only default
			// sequences.
			if(obj==null) return false;
			// Only an exact LedControllerData passes this check; a derived type falls through to
			// base.Equals.
			if(obj.GetType() == typeof(LedControllerData))
	        {
				LedControllerData val = (LedControllerData)obj;
                // The comparison stops at the first sequence that differs. For example, two
                // objects whose stateOff sequences match but whose stateBoot sequences differ
                // return false at the second check, and the other seven are never compared.
                if (!stateOff.Equals(val.stateOff)) return false;
                if (!stateBoot.Equals(val.stateBoot)) return false;
                if (!stateConfigure.Equals(val.stateConfigure)) return false;
                if (!statePowerSave.Equals(val.statePowerSave)) return false;
                if (!stateRun.Equals(val.stateRun)) return false;
                if (!stateService.Equals(val.stateService)) return false;
                if (!stateUpdate.Equals(val.stateUpdate)) return false;
                if (!modeBatteryWarning.Equals(val.modeBatteryWarning)) return false;
                if (!modeBatteryCritical.Equals(val.modeBatteryCritical)) return false;
				// All nine sequences compared equal.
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
        public static bool operator ==(LedControllerData a, LedControllerData b)
		{
            // Two null references are treated as equal.
            if ((object)a == null && (object)b == null) return true;
			// A null left operand against a non-null right operand is unequal, and returning here
			// avoids calling Equals on null.
			if((object)a == null) return false;
            // A null b reaches Equals(null), which returns false, so a non-null value never equals
            // null.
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
        public static bool operator !=(LedControllerData a, LedControllerData b)
		{
			// Defined as the exact negation of ==, so the two operators cannot disagree, including
			// on null operands.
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
                // The write order must match the UnPack order in ParseBinaryStream, because the
                // reader takes the sequences back in the order they come off the stream;
                // reordering one side shifts every later sequence into the wrong field.
                stateOff.ToBinaryStream(writer);
                stateBoot.ToBinaryStream(writer);
                stateConfigure.ToBinaryStream(writer);
                statePowerSave.ToBinaryStream(writer);
                stateRun.ToBinaryStream(writer);
                stateService.ToBinaryStream(writer);
                stateUpdate.ToBinaryStream(writer);
                modeBatteryWarning.ToBinaryStream(writer);
                modeBatteryCritical.ToBinaryStream(writer);
			}
            catch (Exception)
            {
                // The exception is rethrown unchanged, and anything already written to the writer
                // stays written.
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
                // Each UnPack replaces the field with a newly read sequence. If a later call
                // throws, the fields read before it keep their new values.
                Globals.UnPack(reader, out stateOff); // Configurable object
                Globals.UnPack(reader, out stateBoot); // Configurable object
                Globals.UnPack(reader, out stateConfigure); // Configurable object
                Globals.UnPack(reader, out statePowerSave); // Configurable object
                Globals.UnPack(reader, out stateRun); // Configurable object
                Globals.UnPack(reader, out stateService); // Configurable object
                Globals.UnPack(reader, out stateUpdate); // Configurable object
                Globals.UnPack(reader, out modeBatteryWarning); // Configurable object
                Globals.UnPack(reader, out modeBatteryCritical); // Configurable object
                // Parsed is set to success only after all nine sequences have been read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The failure is recorded in Parsed before the exception goes on to the caller, so
                // a caller that catches it can still check the status.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
