namespace Brimeto.Core.Supervisor
{
    /// <summary>Unlock the instrument with the PUK code. This will disable the PIN code.</summary>
    [Brimeto.Types.Request]
    [System.ComponentModel.Description( "Unlock the instrument with the PUK code. This will disable the PIN code." )]
    public class UnlockWithPuk_Request : Brimeto.Types.Devices.DeviceRequest<UnlockWithPuk_Request>
    {
        /// <summary>Identifier for UnlockWithPuk_Request.</summary>
        public const byte Id = 046;

        private Brimeto.Types.TStringA code;

        /// <summary>Constructor for UnlockWithPuk_Request.</summary>
        public UnlockWithPuk_Request()
        {
            // Starts with a fresh TStringA so ToBinaryStream has an instance to write even when
            // Code is never assigned.
            code = new Brimeto.Types.TStringA();
        }

        /// <summary>Constructor for UnlockWithPuk_Request.</summary>
        public UnlockWithPuk_Request(Brimeto.Types.TStringA code)
        {
            this.code = code;
        }

        /// <summary>Puk code as a string of 10 numeric characters.</summary>
        [System.ComponentModel.Description( "Puk code as a string of 10 numeric characters." )]
        public Brimeto.Types.TStringA Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            // Always false, which matches the DefaultValue(false) above, so a property grid shows
            // it as an unchanged default.
            get { return false; }
        }

        /// <summary>
        /// Browsable(false) hides this routing value from a property grid. The message fields stay
        /// visible.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // Id is written as 046, but C# has no octal literals, so the value is decimal 46.
            // UnlockWithPuk_Response returns the same 46, and the two must stay equal so the
            // request and its response share one function id.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            // The function name is a literal rather than taken from the class name. Renaming the
            // class leaves this string and the response's copy unchanged.
            get { return "UnlockWithPuk"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            // Every message and variable in these files reports interface 255.
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // Only the UnlockWithPuk pair returns a non-zero default timeout, 3. Every other
            // message in this file returns 0.
            get { return 3; }
        }

        /// <summary>Serialize UnlockWithPuk_Request object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            try {
                // The whole payload is the code field. No id or extra prefix is written here, so
                // the framing TStringA applies is the only boundary a reader has.
                code.ToBinaryStream( writer );
            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an UnlockWithPuk_Request object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {
                // Reads the code field at the same position ToBinaryStream writes it. Any field
                // added later must be written and read in the same order on both sides, or every
                // later byte is misread.
                Brimeto.Types.Globals.UnPack( reader, out code );
                // Parsed is set only after UnPack returns. If UnPack throws, the catch branch
                // marks the request Invalid instead.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                // The bare throw rethrows with the original stack trace intact, so the caller gets
                // both the Invalid status and the exception.
                throw;
            }
        }
    }

    /// <summary>Unlock the instrument with the PUK code. This will disable the PIN code.</summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description( "Unlock the instrument with the PUK code. This will disable the PIN code." )]
    public class UnlockWithPuk_Response : Brimeto.Types.Devices.DeviceResponse<UnlockWithPuk_Response>
    {
        /// <summary>Identifier for UnlockWithPuk_Response.</summary>
        public const byte Id = 046;

        /// <summary>Constructor for UnlockWithPuk_Response.</summary>
        public UnlockWithPuk_Response()
        {
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // Same decimal 46 as UnlockWithPuk_Request.Id. The leading zero in 046 does not make
            // it octal.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "UnlockWithPuk"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // Equals the request's default timeout of 3.
            get { return 3; }
        }

        /// <summary>Serialize UnlockWithPuk_Response object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            // The response defines no fields, so serializing it writes zero bytes.
            try {

            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an UnlockWithPuk_Response object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {

                // Nothing is read from the reader. An empty body is a complete response, so it is
                // marked Parsed at once.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                // Only reached if setting Parsed itself throws, since no read happens in the try
                // block.
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>Retrieve the lowest firmware version allowed to downgrade to</summary>
    [Brimeto.Types.Request]
    [System.ComponentModel.Description( "Retrieve the lowest firmware version allowed to downgrade to" )]
    public class GetLowestAllowedFwVersion_Request : Brimeto.Types.Devices.DeviceRequest<GetLowestAllowedFwVersion_Request>
    {
        /// <summary>Identifier for GetLowestAllowedFwVersion_Request.</summary>
        public const byte Id = 047;

        /// <summary>Constructor for GetLowestAllowedFwVersion_Request.</summary>
        public GetLowestAllowedFwVersion_Request()
        {
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // 047 is decimal 47, the same value GetLowestAllowedFwVersion_Response returns.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "GetLowestAllowedFwVersion"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // A default timeout of 0, unlike the 3 used by the UnlockWithPuk pair.
            get { return 0; }
        }

        /// <summary>Serialize GetLowestAllowedFwVersion_Request object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            // The request has no parameters, so its serialized form is empty.
            try {

            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an GetLowestAllowedFwVersion_Request object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {

                // With no fields to read, the only step is marking the request Parsed.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>Retrieve the lowest firmware version allowed to downgrade to</summary>
    [System.ComponentModel.Description( "Retrieve the lowest firmware version allowed to downgrade to" )]
    [Brimeto.Types.Response]
    public class GetLowestAllowedFwVersion_Response : Brimeto.Types.Devices.DeviceResponse<GetLowestAllowedFwVersion_Response>
    {
        /// <summary>Identifier for GetLowestAllowedFwVersion_Response.</summary>
        public const byte Id = 047;

        private Brimeto.Core.CommonTypes.PackageVersion lowestAllowedFwVersion;

        /// <summary>Constructor for GetLowestAllowedFwVersion_Response.</summary>
        public GetLowestAllowedFwVersion_Response()
        {
            // A default PackageVersion gives ToBinaryStream something to write before a version is
            // assigned.
            lowestAllowedFwVersion = new Brimeto.Core.CommonTypes.PackageVersion();
        }

        /// <summary>Constructor for GetLowestAllowedFwVersion_Response.</summary>
        public GetLowestAllowedFwVersion_Response(Brimeto.Core.CommonTypes.PackageVersion lowestAllowedFwVersion)
        {
            this.lowestAllowedFwVersion = lowestAllowedFwVersion;
        }

        /// <summary>
        /// Description(null) leaves this property without description text in a property grid. The
        /// Set request's matching property has one.
        /// </summary>
        [System.ComponentModel.Description( null )]
        public Brimeto.Core.CommonTypes.PackageVersion LowestAllowedFwVersion
        {
            get { return lowestAllowedFwVersion; }
            set { lowestAllowedFwVersion = value; }
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // 047 read as decimal 47, matching the request.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "GetLowestAllowedFwVersion"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>Serialize GetLowestAllowedFwVersion_Response object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            try {
                // The body is exactly one PackageVersion. SetLowestAllowedFwVersion_Request writes
                // the same type in the same way, so the two carry identical layouts.
                lowestAllowedFwVersion.ToBinaryStream( writer );
            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an GetLowestAllowedFwVersion_Response object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {
                // Reads the version back from the position ToBinaryStream wrote it. A failed read
                // marks the response Invalid and rethrows.
                Brimeto.Types.Globals.UnPack( reader, out lowestAllowedFwVersion );
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value.</summary>
    [Brimeto.Types.Request]
    [System.ComponentModel.Description( "Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value." )]
    public class SetLowestAllowedFwVersion_Request : Brimeto.Types.Devices.DeviceRequest<SetLowestAllowedFwVersion_Request>
    {
        /// <summary>Identifier for SetLowestAllowedFwVersion_Request.</summary>
        public const byte Id = 048;

        private Brimeto.Core.CommonTypes.PackageVersion lowestAllowedFwVersion;

        /// <summary>Constructor for SetLowestAllowedFwVersion_Request.</summary>
        public SetLowestAllowedFwVersion_Request()
        {
            // A default PackageVersion lets a request built without arguments still serialize.
            lowestAllowedFwVersion = new Brimeto.Core.CommonTypes.PackageVersion();
        }

        /// <summary>Constructor for SetLowestAllowedFwVersion_Request.</summary>
        public SetLowestAllowedFwVersion_Request(Brimeto.Core.CommonTypes.PackageVersion lowestAllowedFwVersion)
        {
            this.lowestAllowedFwVersion = lowestAllowedFwVersion;
        }

        /// <summary>Increment only value</summary>
        [System.ComponentModel.Description( "Increment only value" )]
        public Brimeto.Core.CommonTypes.PackageVersion LowestAllowedFwVersion
        {
            get { return lowestAllowedFwVersion; }
            set { lowestAllowedFwVersion = value; }
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // 048 is decimal 48, and SetLowestAllowedFwVersion_Response uses the same value.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "SetLowestAllowedFwVersion"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>Serialize SetLowestAllowedFwVersion_Request object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            try {
                // Only the new lowest version is sent, because the request has no other field.
                lowestAllowedFwVersion.ToBinaryStream( writer );
            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an SetLowestAllowedFwVersion_Request object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {
                // Mirrors ToBinaryStream: one PackageVersion and nothing after it.
                Brimeto.Types.Globals.UnPack( reader, out lowestAllowedFwVersion );
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value.</summary>
    [System.ComponentModel.Description( "Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value." )]
    [Brimeto.Types.Response]
    public class SetLowestAllowedFwVersion_Response : Brimeto.Types.Devices.DeviceResponse<SetLowestAllowedFwVersion_Response>
    {
        /// <summary>Identifier for SetLowestAllowedFwVersion_Response.</summary>
        public const byte Id = 048;

        /// <summary>Constructor for SetLowestAllowedFwVersion_Response.</summary>
        public SetLowestAllowedFwVersion_Response()
        {
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // Decimal 48, shared with the request.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "SetLowestAllowedFwVersion"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>Serialize SetLowestAllowedFwVersion_Response object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            // This class defines no result field, so serializing writes zero bytes.
            try {

            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an SetLowestAllowedFwVersion_Response object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {

                // Nothing to read, so an empty body is treated as a complete response.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>
    /// Next service date. This date is used by Brimeto Access to display a service interval information to the customer.<br />
    /// The service interval for the SX10 is two years due to the drift of the TCXO.<br />
    /// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.<br />
    /// NextServiceDate should be set in the instrument in the delivery station. <br />
    /// Two years + three months for shipping = 27 months from the current date.
    /// </summary>
    [Brimeto.Types.Request]
    [System.ComponentModel.Description( "Next service date. This date is used by Brimeto Access to display a service interval information to the customer.\nThe service interval for the SX10 is two years due to the drift of the TCXO.\nWhen the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.\nNextServiceDate should be set in the instrument in the delivery station. \nTwo years + three months for shipping = 27 months from the current date." )]
    public class GetNextServiceDate_Request : Brimeto.Types.Devices.DeviceRequest<GetNextServiceDate_Request>
    {
        /// <summary>Identifier for GetNextServiceDate_Request.</summary>
        public const byte Id = 049;

        /// <summary>Constructor for GetNextServiceDate_Request.</summary>
        public GetNextServiceDate_Request()
        {
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // 049 is decimal 49, not octal, and the response returns the same value.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "GetNextServiceDate"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>Serialize GetNextServiceDate_Request object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            // No parameters, so nothing is written.
            try {

            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an GetNextServiceDate_Request object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {

                // Parsing an empty request only records the Parsed status.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>
    /// Next service date. This date is used by Brimeto Access to display a service interval information to the customer.<br />
    /// The service interval for the SX10 is two years due to the drift of the TCXO.<br />
    /// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.<br />
    /// NextServiceDate should be set in the instrument in the delivery station. <br />
    /// Two years + three months for shipping = 27 months from the current date.
    /// </summary>
    [System.ComponentModel.Description( "Next service date. This date is used by Brimeto Access to display a service interval information to the customer.\nThe service interval for the SX10 is two years due to the drift of the TCXO.\nWhen the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.\nNextServiceDate should be set in the instrument in the delivery station. \nTwo years + three months for shipping = 27 months from the current date." )]
    [Brimeto.Types.Response]
    public class GetNextServiceDate_Response : Brimeto.Types.Devices.DeviceResponse<GetNextServiceDate_Response>
    {
        /// <summary>Identifier for GetNextServiceDate_Response.</summary>
        public const byte Id = 049;

        private Brimeto.Core.CommonTypes.TSyncTime nextServiceDate;

        /// <summary>Constructor for GetNextServiceDate_Response.</summary>
        public GetNextServiceDate_Response()
        {
            // A default TSyncTime gives ToBinaryStream an instance to write before NextServiceDate
            // is assigned.
            nextServiceDate = new Brimeto.Core.CommonTypes.TSyncTime();
        }

        /// <summary>Constructor for GetNextServiceDate_Response.</summary>
        public GetNextServiceDate_Response(Brimeto.Core.CommonTypes.TSyncTime nextServiceDate)
        {
            this.nextServiceDate = nextServiceDate;
        }

        /// <summary>When the date has passed it is time for instrument service.</summary>
        [System.ComponentModel.Description( "When the date has passed it is time for instrument service." )]
        public Brimeto.Core.CommonTypes.TSyncTime NextServiceDate
        {
            get { return nextServiceDate; }
            set { nextServiceDate = value; }
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // Decimal 49, shared with GetNextServiceDate_Request.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "GetNextServiceDate"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>Serialize GetNextServiceDate_Response object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            try {
                // The body is a single TSyncTime. SetNextServiceDate_Request writes the same type
                // in the same way, so both messages use one date layout.
                nextServiceDate.ToBinaryStream( writer );
            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an GetNextServiceDate_Response object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {
                // Reads the date from the position ToBinaryStream wrote it. If UnPack throws, the
                // response is marked Invalid and the exception propagates.
                Brimeto.Types.Globals.UnPack( reader, out nextServiceDate );
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>
    /// Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.<br />
    /// The service interval for the SX10 is two years due to the drift of the TCXO.<br />
    /// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.<br />
    /// NextServiceDate should be set in the instrument in the delivery station. <br />
    /// Two years + three months for shipping = 27 months from the current date.
    /// </summary>
    [Brimeto.Types.Request]
    [System.ComponentModel.Description( "Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.\nThe service interval for the SX10 is two years due to the drift of the TCXO.\nWhen the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.\nNextServiceDate should be set in the instrument in the delivery station. \nTwo years + three months for shipping = 27 months from the current date." )]
    public class SetNextServiceDate_Request : Brimeto.Types.Devices.DeviceRequest<SetNextServiceDate_Request>
    {
        /// <summary>Identifier for SetNextServiceDate_Request.</summary>
        public const byte Id = 050;

        private Brimeto.Core.CommonTypes.TSyncTime nextServiceDate;

        /// <summary>Constructor for SetNextServiceDate_Request.</summary>
        public SetNextServiceDate_Request()
        {
            // A default TSyncTime keeps a request built without arguments serializable.
            nextServiceDate = new Brimeto.Core.CommonTypes.TSyncTime();
        }

        /// <summary>Constructor for SetNextServiceDate_Request.</summary>
        public SetNextServiceDate_Request(Brimeto.Core.CommonTypes.TSyncTime nextServiceDate)
        {
            this.nextServiceDate = nextServiceDate;
        }

        /// <summary>Sets the date for instrument service.</summary>
        [System.ComponentModel.Description( "Sets the date for instrument service." )]
        public Brimeto.Core.CommonTypes.TSyncTime NextServiceDate
        {
            get { return nextServiceDate; }
            set { nextServiceDate = value; }
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // 050 is decimal 50, and both the request and response of this pair use it.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "SetNextServiceDate"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>Serialize SetNextServiceDate_Request object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            try {
                // One TSyncTime is the entire payload.
                nextServiceDate.ToBinaryStream( writer );
            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an SetNextServiceDate_Request object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {
                // Reads back exactly the one TSyncTime ToBinaryStream writes.
                Brimeto.Types.Globals.UnPack( reader, out nextServiceDate );
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }

    /// <summary>
    /// Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.<br />
    /// The service interval for the SX10 is two years due to the drift of the TCXO.<br />
    /// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.<br />
    /// NextServiceDate should be set in the instrument in the delivery station. <br />
    /// Two years + three months for shipping = 27 months from the current date.
    /// </summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description( "Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.\nThe service interval for the SX10 is two years due to the drift of the TCXO.\nWhen the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.\nNextServiceDate should be set in the instrument in the delivery station. \nTwo years + three months for shipping = 27 months from the current date." )]
    public class SetNextServiceDate_Response : Brimeto.Types.Devices.DeviceResponse<SetNextServiceDate_Response>
    {
        /// <summary>Identifier for SetNextServiceDate_Response.</summary>
        public const byte Id = 050;

        /// <summary>Constructor for SetNextServiceDate_Response.</summary>
        public SetNextServiceDate_Response()
        {
        }

        /// <summary>Calls back have to be marked as internal.</summary>
        [System.ComponentModel.DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_Id
        {
            // Decimal 50, matching SetNextServiceDate_Request.
            get { return Id; }
        }

        [System.ComponentModel.Browsable( false )]
        public override string Func_Name
        {
            get { return "SetNextServiceDate"; }
        }

        [System.ComponentModel.Browsable( false )]
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        [System.ComponentModel.Browsable( false )]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>Serialize SetNextServiceDate_Response object to binary stream.</summary>
        /// <param name="writer">Provides stream to write to.</param>
        public override void ToBinaryStream( System.IO.BinaryWriter writer
        )
        {
            // This class defines no fields, so the body is empty.
            try {

            }
            catch ( System.Exception ) { throw; }
        }

        /// <summary>Parse a byte stream into an SetNextServiceDate_Response object.</summary>
        /// <param name="reader">Stream to read from.</param>
        /// <param name="count">The total number of bytes.</param>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count
        )
        {
            try {

                // No bytes are read, and the response counts as parsed as soon as it is reached.
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch ( System.Exception ) {
                Parsed = Brimeto.Types.ParsedStatus.Invalid;
                throw;
            }
        }
    }
}
