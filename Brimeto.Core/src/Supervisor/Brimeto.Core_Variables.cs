namespace Brimeto.Core.Supervisor
{
    /// <summary>No description in variable doc for Brimeto.Core:MountedDevicesV1</summary>
    [System.Obsolete]
    [System.ComponentModel.Description( null )]
    [System.ComponentModel.TypeConverterAttribute( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
    [Brimeto.Types.Variable]
    public class MountedDevicesV1 : Brimeto.Types.Devices.VariableType
    {
        /// <summary>Variable Id for MountedDevicesV1.</summary>
        public const ushort VariableId = 65281; // 0xFF01

        private Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV1> devices;

        /// <summary>Constructor for MountedDevicesV1.</summary>
        public MountedDevicesV1()
        {
            devices = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV1>(); 
        }

        /// <summary>Constructor for MountedDevicesV1.</summary>
        public MountedDevicesV1(Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV1> devices)
        {
            this.devices = devices; 
        }

        /// <summary>List of mounted devices expected to be reported in from devices at startup otherwise errors are genereated.</summary>
        [System.ComponentModel.Description( "List of mounted devices expected to be reported in from devices at startup otherwise errors are genereated." )]
        public Brimeto.Core.CommonTypes.MountedDeviceV1[] Devices
        {
            // The getter converts the TArray to a plain array and the setter converts back, both
            // through conversions defined for TArray.
            get { return (Brimeto.Core.CommonTypes.MountedDeviceV1[])devices; }
            set { this.devices = value; }
        }

        /// <summary>Variable Id property value.</summary>
        public override ushort Variable_Id
        {
            // Each of the four variables in this file has its own id, running from 0xFF01 to
            // 0xFF04.
            get { return VariableId; }
        }

        /// <summary>Category property value.</summary>
        public override ushort Category
        {
            // Category 2 is shared with RegisteringDevicesWaitTime and
            // LastClientDisconnectedTimeout, while InstrumentOverrideName uses 16.
            get { return 2; }
        }

        /// <summary>Func_InterfaceId property value.</summary>
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        /// <summary>Returns the hash code.</summary>
        public override int GetHashCode()
        {
            // A constant hash makes every instance hash alike. That keeps GetHashCode consistent
            // with Equals even after devices changes through the setter, but hashed collections
            // then place all instances together.
            return 0;
        }

        /// <summary>Determines whether the specified Object is equal to the current Object.</summary>
        /// <param name="obj">The Object to compare with the current Object. </param>
        public override bool Equals( object obj ) {
            if ( obj == null) { return false;}
            // Only an exact MountedDevicesV1 is compared field by field. Subclasses and other
            // types go to the base comparison.
            if ( obj.GetType() == typeof(MountedDevicesV1) ) { 
                MountedDevicesV1 other = (MountedDevicesV1)obj;
                // Equality is delegated to TArray's own Equals, so whether two lists match by
                // content or by reference depends on that type.
                if ( !this.devices.Equals( other.devices ) ) { return false; }
                return true;
            }
            return base.Equals( obj );
        }

        /// <summary>Compares for equality.</summary>
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator == ( MountedDevicesV1 a, MountedDevicesV1 b ) {
            // Casting to object makes these null tests compare references. Writing a == null would
            // call this operator again and recurse without end.
            if ( ((object)a == null ) && ((object)b == null ) ) { return true;}
            if ( (object)a == null) { return false;}
            // Here a is non-null. If b is null, Equals returns false at its first check, so a
            // non-null instance never equals null.
            return a.Equals( b ); 
        }

        /// <summary>Compares for inequality.</summary> 
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator != ( MountedDevicesV1 a, MountedDevicesV1 b ) { return !(a == b) ; }

        /// <summary>Serialize MountedDevicesV1 object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer 
        ) {
            try {
                // The list is the whole payload. No variable id or category is written with it.
                devices.ToBinaryStream( writer ); 
            }
            catch ( System.Exception ) {throw;}
        }

        /// <summary>Parse a byte stream into an MountedDevicesV1 object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        ) {
            try {
                // Parsed is set only after the list is unpacked. If UnPack throws, the variable is
                // marked Invalid and the exception is rethrown.
                Brimeto.Types.Globals.UnPack( reader, out devices );

                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch ( System.Exception ) { Parsed = Brimeto.Types.ParsedStatus.Invalid; throw; }
        }
    }

    /// <summary>No description in variable doc for Brimeto.Core:RegisteringDevicesWaitTime</summary>
    [System.ComponentModel.Description( null )]
    [System.ComponentModel.TypeConverterAttribute( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
    [Brimeto.Types.Variable]
    public class RegisteringDevicesWaitTime : Brimeto.Types.Devices.VariableType
    {
        /// <summary>Variable Id for RegisteringDevicesWaitTime.</summary>
        public const ushort VariableId = 65282; // 0xFF02

        private Brimeto.Types.TU8 waitTime;

        /// <summary>Constructor for RegisteringDevicesWaitTime.</summary>
        public RegisteringDevicesWaitTime()
        {
            // The default is 20. With the seconds unit from the property description, the
            // supervisor waits 20 s at boot unless this is set.
            waitTime = new Brimeto.Types.TU8(20); 
        }

        /// <summary>Constructor for RegisteringDevicesWaitTime.</summary>
        public RegisteringDevicesWaitTime(Brimeto.Types.TU8 waitTime)
        {
            this.waitTime = waitTime; 
        }

        /// <summary>Time in seconds that the supervisor should wait during boot for all devices to register</summary>
        [System.ComponentModel.Description( "Time in seconds that the supervisor should wait during boot for all devices to register" )]
        public Brimeto.Types.TU8 WaitTime
        {
            get { return waitTime; }
            set { this.waitTime = value; }
        }

        /// <summary>Variable Id property value.</summary>
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        /// <summary>Category property value.</summary>
        public override ushort Category
        {
            get { return 2; }
        }

        /// <summary>Func_InterfaceId property value.</summary>
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        /// <summary>Returns the hash code.</summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>Determines whether the specified Object is equal to the current Object.</summary>
        /// <param name="obj">The Object to compare with the current Object. </param>
        public override bool Equals( object obj ) {
            if ( obj == null) { return false;}
            // An exact type match is required, so a subclass instance is left to the base
            // comparison.
            if ( obj.GetType() == typeof(RegisteringDevicesWaitTime) ) { 
                RegisteringDevicesWaitTime other = (RegisteringDevicesWaitTime)obj;
                if ( !this.waitTime.Equals( other.waitTime ) ) { return false; }
                return true;
            }
            return base.Equals( obj );
        }

        /// <summary>Compares for equality.</summary>
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator == ( RegisteringDevicesWaitTime a, RegisteringDevicesWaitTime b ) {
            // Reference checks through object avoid re-entering this operator.
            if ( ((object)a == null ) && ((object)b == null ) ) { return true;}
            if ( (object)a == null) { return false;}
            return a.Equals( b ); 
        }

        /// <summary>Compares for inequality.</summary> 
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator != ( RegisteringDevicesWaitTime a, RegisteringDevicesWaitTime b ) { return !(a == b) ; }

        /// <summary>Serialize RegisteringDevicesWaitTime object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer 
        ) {
            try {
                // The single wait time is the whole payload.
                waitTime.ToBinaryStream( writer ); 
            }
            catch ( System.Exception ) {throw;}
        }

        /// <summary>Parse a byte stream into an RegisteringDevicesWaitTime object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        ) {
            try {
                // If UnPack throws, the variable is marked Invalid and the exception is rethrown.
                Brimeto.Types.Globals.UnPack( reader, out waitTime );

                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch ( System.Exception ) { Parsed = Brimeto.Types.ParsedStatus.Invalid; throw; }
        }
    }

    /// <summary>This timeout value (in ms) specifies how long the supervisor should wait after the last client has disconnected before returning from run state to state standby. A minimal value of 100 (ms) is allowed.</summary>
    [System.Obsolete]
    [System.ComponentModel.TypeConverterAttribute( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
    [Brimeto.Types.Variable]
    [System.ComponentModel.Description( "This timeout value (in ms) specifies how long the supervisor should wait after the last client has disconnected before returning from run state to state standby. A minimal value of 100 (ms) is allowed." )]
    public class LastClientDisconnectedTimeout : Brimeto.Types.Devices.VariableType
    {
        /// <summary>Variable Id for LastClientDisconnectedTimeout.</summary>
        public const ushort VariableId = 65283; // 0xFF03

        private Brimeto.Types.TU16 timeoutValue;

        /// <summary>Constructor for LastClientDisconnectedTimeout.</summary>
        public LastClientDisconnectedTimeout()
        {
            // The default of 300 is above the minimum of 100 given in the class description.
            timeoutValue = new Brimeto.Types.TU16(300); 
        }

        /// <summary>Constructor for LastClientDisconnectedTimeout.</summary>
        public LastClientDisconnectedTimeout(Brimeto.Types.TU16 timeoutValue)
        {
            this.timeoutValue = timeoutValue; 
        }

        /// <summary>This variable contains a timeout value in seconds for how long the supervisor application should stay 
        /// with all devices powered in configure state when there is no clients connected to the 
        /// instrument. When the last client has disconnected from the instrument the timer will 
        /// start and when it finishes all devices, except the supervisor application, will be shut 
        /// off or terminated as a means to save power. When a client reconnects  the Supervisor 
        /// application will automatically start all devices again.</summary>
        [System.ComponentModel.Description( "This variable contains a timeout value in seconds for how long the supervisor application should stay with all devices powered in configure state when there is no clients connected to the instrument. When the last client has disconnected from the instrument the timer will start and when it finishes all devices, except the supervisor application, will be shut off or terminated as a means to save power. When a client reconnects the Supervisor application will automatically start all devices again." )]
        public Brimeto.Types.TU16 TimeoutValue
        {
            get { return timeoutValue; }
            set { this.timeoutValue = value; }
        }

        /// <summary>Variable Id property value.</summary>
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        /// <summary>Category property value.</summary>
        public override ushort Category
        {
            get { return 2; }
        }

        /// <summary>Func_InterfaceId property value.</summary>
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        /// <summary>Returns the hash code.</summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>Determines whether the specified Object is equal to the current Object.</summary>
        /// <param name="obj">The Object to compare with the current Object. </param>
        public override bool Equals( object obj ) {
            if ( obj == null) { return false;}
            if ( obj.GetType() == typeof(LastClientDisconnectedTimeout) ) { 
                LastClientDisconnectedTimeout other = (LastClientDisconnectedTimeout)obj;
                // Compares only timeoutValue, through that type's own Equals.
                if ( !this.timeoutValue.Equals( other.timeoutValue ) ) { return false; }
                return true;
            }
            return base.Equals( obj );
        }

        /// <summary>Compares for equality.</summary>
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator == ( LastClientDisconnectedTimeout a, LastClientDisconnectedTimeout b ) {
            // Reference checks through object avoid re-entering this operator.
            if ( ((object)a == null ) && ((object)b == null ) ) { return true;}
            if ( (object)a == null) { return false;}
            return a.Equals( b ); 
        }

        /// <summary>Compares for inequality.</summary> 
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator != ( LastClientDisconnectedTimeout a, LastClientDisconnectedTimeout b ) { return !(a == b) ; }

        /// <summary>Serialize LastClientDisconnectedTimeout object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer 
        ) {
            try {
                timeoutValue.ToBinaryStream( writer ); 
            }
            catch ( System.Exception ) {throw;}
        }

        /// <summary>Parse a byte stream into an LastClientDisconnectedTimeout object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        ) {
            try {
                // Parsed is set only after the timeout value is read back.
                Brimeto.Types.Globals.UnPack( reader, out timeoutValue );

                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch ( System.Exception ) { Parsed = Brimeto.Types.ParsedStatus.Invalid; throw; }
        }
    }

    /// <summary>Overrides the serialnumber part of the instrument, if defined</summary>
    [System.ComponentModel.TypeConverterAttribute( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
    [Brimeto.Types.Variable]
    [System.ComponentModel.Description( "Overrides the serialnumber part of the instrument, if defined" )]
    public class InstrumentOverrideName : Brimeto.Types.Devices.VariableType
    {
        /// <summary>Variable Id for InstrumentOverrideName.</summary>
        public const ushort VariableId = 65284; // 0xFF04

        private Brimeto.Types.TStringW customName;

        /// <summary>Constructor for InstrumentOverrideName.</summary>
        public InstrumentOverrideName()
        {
            // Starts with a fresh TStringW so ToBinaryStream has an instance to write.
            customName = new Brimeto.Types.TStringW(); 
        }

        /// <summary>Constructor for InstrumentOverrideName.</summary>
        public InstrumentOverrideName(Brimeto.Types.TStringW customName)
        {
            this.customName = customName; 
        }

        /// <summary>Name that overrides the serialnumber in displayname.</summary>
        [System.ComponentModel.Description( "Name that overrides the serialnumber in displayname." )]
        public Brimeto.Types.TStringW CustomName
        {
            get { return customName; }
            set { this.customName = value; }
        }

        /// <summary>Variable Id property value.</summary>
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        /// <summary>Category property value.</summary>
        public override ushort Category
        {
            // Category 16, unlike the 2 used by the other variables in this file.
            get { return 16; }
        }

        /// <summary>Func_InterfaceId property value.</summary>
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        /// <summary>Returns the hash code.</summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>Determines whether the specified Object is equal to the current Object.</summary>
        /// <param name="obj">The Object to compare with the current Object. </param>
        public override bool Equals( object obj ) {
            if ( obj == null) { return false;}
            if ( obj.GetType() == typeof(InstrumentOverrideName) ) { 
                InstrumentOverrideName other = (InstrumentOverrideName)obj;
                // The name comparison follows TStringW's own Equals, so case and culture handling
                // are whatever that type defines.
                if ( !this.customName.Equals( other.customName ) ) { return false; }
                return true;
            }
            return base.Equals( obj );
        }

        /// <summary>Compares for equality.</summary>
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator == ( InstrumentOverrideName a, InstrumentOverrideName b ) {
            // Reference checks through object avoid re-entering this operator.
            if ( ((object)a == null ) && ((object)b == null ) ) { return true;}
            if ( (object)a == null) { return false;}
            return a.Equals( b ); 
        }

        /// <summary>Compares for inequality.</summary> 
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        public static bool operator != ( InstrumentOverrideName a, InstrumentOverrideName b ) { return !(a == b) ; }

        /// <summary>Serialize InstrumentOverrideName object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer 
        ) {
            try {
                // The name alone is the payload, with no id or category written.
                customName.ToBinaryStream( writer ); 
            }
            catch ( System.Exception ) {throw;}
        }

        /// <summary>Parse a byte stream into an InstrumentOverrideName object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        ) {
            try {
                // If UnPack throws, the variable is marked Invalid and the exception is rethrown.
                Brimeto.Types.Globals.UnPack( reader, out customName );

                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch ( System.Exception ) { Parsed = Brimeto.Types.ParsedStatus.Invalid; throw; }
        }
    }
}
