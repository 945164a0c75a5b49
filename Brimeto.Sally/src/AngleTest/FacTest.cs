/*
 * Defines the messages for device interface 0x0c: three request/response pairs
 * (EnableFpgaCheckSum, EnablePcsCheckSum, PosToSector) and seven single-value variable classes
 * with ids from 774 to 787. Each class writes its fields to a BinaryWriter in a fixed order in
 * ToBinaryStream and reads them back in the same order in ParseBinaryStream. ParseBinaryStream
 * sets Parsed to Success after the last read, or to BadData before rethrowing if a read throws. A
 * request and its response return the same Func_Id, Func_Name and Func_InterfaceId, and the
 * responses carry no payload. The variable classes compare equal by their single value field and
 * can be expanded in a property grid through ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
    [Description("Turn on checksum test in weim data from fpga.")]
    [RequestAttribute()]
    public partial class EnableFpgaCheckSum_Request : DeviceRequest<EnableFpgaCheckSum_Request>
    {
        #region Constructors
        /// <summary>
        /// Gives each of the six flags a value from TBool's parameterless constructor, so
        /// ToBinaryStream has something to write for every flag even if the caller sets none of
        /// them.
        /// </summary>
        public EnableFpgaCheckSum_Request()
        {
            angle = new TBool();
            row = new TBool();
            acc = new TBool();
            motor = new TBool();
            status = new TBool();
            time = new TBool();
        }
        /// <summary>
        /// The parameters are in the same order as the flags go on the wire in ToBinaryStream,
        /// angle first and time last, and each is stored as passed in.
        /// </summary>
        public EnableFpgaCheckSum_Request(TBool angle, TBool row, TBool acc, TBool motor, TBool status, TBool time)
        {
            this.angle = angle;
            this.row = row;
            this.acc = acc;
            this.motor = motor;
            this.status = status;
            this.time = time;
        }
        #endregion Constructors
        #region Input parameters
        /// <summary>
        /// Each flag backs a property whose Description names the data addresses its checksum
        /// covers. Taken together, the six ranges leave out addresses 56-57 and 60-64.
        /// </summary>
        TBool angle;
        [Description("Enable checksum for angle data (adr 0-15).")]
        public TBool Angle
        {
            get { return this.angle; }
            set { this.angle = value; }
        }

        TBool row;
        [Description("Enable checksum for TimeStamp, sensor+row, coarse position (adr 16-39).")]
        public TBool Row
        {
            get { return this.row; }
            set { this.row = value; }
        }

        TBool acc;
        [Description("Enable checksum for accelerometer data (adr 40-43)")]
        public TBool Acc
        {
            get { return this.acc; }
            set { this.acc = value; }
        }

        TBool motor;
        [Description("Enable checksum for Motor voltage and current (adr 44-55).")]
        public TBool Motor
        {
            get { return this.motor; }
            set { this.motor = value; }
        }

        TBool status;
        [Description("Enable checksum for FPGA status (adr 58-59).")]
        public TBool Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        TBool time;
        [Description("Enable checksum for CheckTime and SyncCapTime (adr 65-67).")]
        public TBool Time
        {
            get { return this.time; }
            set { this.time = value; }
        }

        #endregion Input parameters



        #region Default header values
        /// <summary>
        /// IsInternal returns false in every class here, and the DefaultValue attribute also says
        /// false, so a property grid shows the value as matching its default.
        /// </summary>
        [DefaultValueAttribute(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Browsable(false) keeps the header properties out of a property grid, so only the input
        /// parameters can be edited there. Func_Id returns the Id constant, which gives the
        /// instance property and the static constant the same value.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "EnableFpgaCheckSum"; } }

        /// <summary>
        /// 0x0c is the interface id of every request and response in this file; the variable
        /// classes return the same number written in decimal as 12.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0c; } }

        /// <summary>
        /// The timeout is 0 for all three functions in this file.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The response class uses the same Id, 0x2b; keep the two constants equal if either is
        /// changed.
        /// </summary>
        public const byte Id = 0x2b;
        #endregion Default header values

        /// <summary>
        /// Writes the six flags in the order angle, row, acc, motor, status, time.
        /// ParseBinaryStream reads them back in that order, so reordering one method without the
        /// other would swap flags between sender and receiver. The catch only rethrows, so any
        /// writer exception reaches the caller unchanged.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				angle.ToBinaryStream(writer);
				row.ToBinaryStream(writer);
				acc.ToBinaryStream(writer);
				motor.ToBinaryStream(writer);
				status.ToBinaryStream(writer);
				time.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        /// <summary>
        /// Reads the flags back in write order, with Globals.UnPack replacing each field through
        /// its out parameter. The count argument is not used. If the stream ends after, say, three
        /// flags, the fourth read throws, Parsed becomes BadData and the exception is rethrown. The
        /// flags read before the failure then hold new values and those after it keep their old
        /// ones.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				Globals.UnPack(reader, out angle);
				Globals.UnPack(reader, out row);
				Globals.UnPack(reader, out acc);
				Globals.UnPack(reader, out motor);
				Globals.UnPack(reader, out status);
				Globals.UnPack(reader, out time);

				// Parsed becomes Success only after all six reads have returned.
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [Description("Turn on checksum test in weim data from fpga.")]
    [ResponseAttribute()]
    public partial class EnableFpgaCheckSum_Response : DeviceResponse<EnableFpgaCheckSum_Response>
    {
        #region Constructors
        /// <summary>
        /// The response has no payload fields, so the constructor has nothing to set.
        /// </summary>
        public EnableFpgaCheckSum_Response()
        {
        }
        #endregion Constructors
        
        #region Default header values
        [DefaultValueAttribute(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "EnableFpgaCheckSum"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public const byte Id = 0x2b;
        #endregion Default header values

        /// <summary>
        /// Writes nothing, so the response body is empty on the wire.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
			}
			catch(Exception) { throw; }
        }

        /// <summary>
        /// Reads nothing and ignores count, so the reader position does not move and Parsed is set
        /// to Success whatever bytes follow.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {

				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [RequestAttribute()]
    public partial class EnablePcsCheckSum_Request : DeviceRequest<EnablePcsCheckSum_Request>
    {
        #region Constructors
        /// <summary>
        /// By default the single flag comes from TBool's parameterless constructor.
        /// </summary>
        public EnablePcsCheckSum_Request()
        {
			on = new TBool();
        }
        public EnablePcsCheckSum_Request(TBool on)
        {
            this.on = on;
        }
        #endregion Constructors
        #region Input parameters
        /// <summary>
        /// This flag is the request's entire payload. Its Description is empty.
        /// </summary>
        TBool on;
        [Description("")]
        public TBool On
        {
            get { return this.on; }
            set { this.on = value; }
        }

        #endregion Input parameters



        #region Default header values
        [DefaultValueAttribute(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "EnablePcsCheckSum"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The response class must return the same Id, 0x0d.
        /// </summary>
        public const byte Id = 0x0d;
        #endregion Default header values

        /// <summary>
        /// Writes exactly one flag, and ParseBinaryStream reads exactly one back.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				on.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        /// <summary>
        /// Reads the one flag and ignores count. On a failed read Parsed becomes BadData and the
        /// exception propagates.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				Globals.UnPack(reader, out on);

				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [ResponseAttribute()]
    public partial class EnablePcsCheckSum_Response : DeviceResponse<EnablePcsCheckSum_Response>
    {
        #region Constructors
        /// <summary>
        /// Like the other responses, this one has no payload, so there is nothing to initialise.
        /// </summary>
        public EnablePcsCheckSum_Response()
        {
        }
        #endregion Constructors
        
        #region Default header values
        [DefaultValueAttribute(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "EnablePcsCheckSum"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public const byte Id = 0x0d;
        #endregion Default header values

        /// <summary>
        /// Writes nothing, so the response body is empty.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
			}
			catch(Exception) { throw; }
        }

        /// <summary>
        /// Accepts any body without reading it and marks it Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {

				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [RequestAttribute()]
    public partial class PosToSector_Request : DeviceRequest<PosToSector_Request>
    {
        #region Constructors
        /// <summary>
        /// A default request targets CcdSensor.Vertical2, with the sector taken from TU8's
        /// parameterless constructor.
        /// </summary>
        public PosToSector_Request()
        {
			sensor = CcdSensor.Vertical2;
			sector = new TU8();
        }
        public PosToSector_Request(CcdSensor sensor, TU8 sector)
        {
            this.sensor = sensor;
            this.sector = sector;
        }
        #endregion Constructors
        #region Input parameters
        /// <summary>
        /// sensor is a plain enum rather than one of the T-wrapper types, so it goes through
        /// CalrivoSerializeRoot instead of a ToBinaryStream method of its own.
        /// </summary>
        CcdSensor sensor;
        [Description("")]
        public CcdSensor Sensor
        {
            get { return this.sensor; }
            set { this.sensor = value; }
        }
        TU8 sector;
        [Description("")]
        public TU8 Sector
        {
            get { return this.sector; }
            set { this.sector = value; }
        }

        #endregion Input parameters



        #region Default header values
        [DefaultValueAttribute(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "PosToSector"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// This function's Id, 0x0c, happens to equal the interface id. The two are separate
        /// properties, Func_Id and Func_InterfaceId.
        /// </summary>
        public const byte Id = 0x0c;
        #endregion Default header values

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				// The sensor enum goes first and the sector second. How many bytes the enum takes
				// is decided by CalrivoSerializeRoot.WriteEnum, so the reader must use the matching
				// ReadEnum.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
				sector.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        /// <summary>
        /// Reads the enum and then the sector, matching the write order. ReadEnum's result is cast
        /// back to CcdSensor. If ReadEnum throws, neither field changes; if only the sector read
        /// fails, sensor already holds the new value.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Globals.UnPack(reader, out sector);

				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [ResponseAttribute()]
    public partial class PosToSector_Response : DeviceResponse<PosToSector_Response>
    {
        #region Constructors
        /// <summary>
        /// The reply has no fields, so the constructor is empty.
        /// </summary>
        public PosToSector_Response()
        {
        }
        #endregion Constructors
        
        #region Default header values
        [DefaultValueAttribute(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "PosToSector"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public const byte Id = 0x0c;
        #endregion Default header values

        /// <summary>
        /// Writes nothing.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
			}
			catch(Exception) { throw; }
        }

        /// <summary>
        /// Reads nothing, ignores count, and always reports Success unless setting Parsed itself
        /// throws.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {

				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [VariableAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("")]
    public partial class Var_HorRefAngle : VariableType
    {
        #region Constructors
        /// <summary>
        /// The default value is an explicit TU32 zero.
        /// </summary>
        public Var_HorRefAngle()
        {
			value = new TU32(0);
        }
        public Var_HorRefAngle(TU32 value)
        {
            this.value = value;
        }
        #endregion Constructors

        /// <summary>
        /// This single field is the variable's whole payload; ToBinaryStream, ParseBinaryStream and
        /// Equals all work on it alone.
        /// </summary>
        TU32 value;
        [Description("")]
        public TU32 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        #region Default-header values
        /// <summary>
        /// Every variable in this file returns Category 1 and interface id 12. Variable_Id returns
        /// the class's VariableId constant, so each class must keep a distinct constant.
        /// </summary>
        public override ushort Variable_Id { get{ return VariableId; } }
        public override ushort Category { get{ return 1; } }
        public override byte Func_InterfaceId { get{ return 12; } }

        /// <summary>
        /// The variable ids in this file are 774, 775, 780, 781, 782, 786 and 787.
        /// </summary>
        public const ushort VariableId = 774;
        #endregion Default-header values

        /// <summary>
        /// Every instance hashes to 0. Any two objects Equals treats as equal therefore hash alike,
        /// and all instances share one hash bucket.
        /// </summary>
        public override int GetHashCode() { return 0; } //This is only done to stop the compiler from telling us this class needs to implement this function
        /// <summary>
        /// Returns true only for another object whose runtime type is exactly Var_HorRefAngle and
        /// whose value Equals this value. A derived type fails the GetType test and, like any
        /// unrelated type, falls through to base.Equals.
        /// </summary>
        public override bool Equals (Object obj)
        {
            if (obj == null)                return false;
            if (obj.GetType()==typeof(Var_HorRefAngle)) {
                Var_HorRefAngle other = (Var_HorRefAngle)obj;
                if (!(value.Equals(other.value))) return false;
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// The casts to Object make the null checks compare references instead of calling this
        /// operator again. Both null gives true and only a null gives false. Otherwise a.Equals(b)
        /// decides, and it returns false when b alone is null.
        /// </summary>
        public static bool operator == (Var_HorRefAngle a, Var_HorRefAngle b)
        {
            if ((Object)a == null && (Object)b == null)    return true;
            if ((Object)a == null)                         return false;
            return a.Equals(b);
        }
        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree.
        /// </summary>
        public static bool operator != (Var_HorRefAngle a, Var_HorRefAngle b) { return !(a == b); }

        /// <summary>
        /// Writes only the TU32 value, in whatever layout TU32.ToBinaryStream uses.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				value.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        /// <summary>
        /// Reads one TU32 into value and ignores count. BadData is set and the exception rethrown
        /// if the read fails.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [VariableAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("")]
    public partial class Var_VertRefAngle : VariableType
    {
        #region Constructors
        /// <summary>
        /// The default value is an explicit TU32 zero, the same as for the horizontal reference
        /// angle.
        /// </summary>
        public Var_VertRefAngle()
        {
			value = new TU32(0);
        }
        public Var_VertRefAngle(TU32 value)
        {
            this.value = value;
        }
        #endregion Constructors

        TU32 value;
        [Description("")]
        public TU32 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        #region Default-header values
        public override ushort Variable_Id { get{ return VariableId; } }
        public override ushort Category { get{ return 1; } }
        public override byte Func_InterfaceId { get{ return 12; } }

        /// <summary>
        /// 775 sits next to the horizontal angle's 774. Apart from this id and the class name, the
        /// two classes are identical.
        /// </summary>
        public const ushort VariableId = 775;
        #endregion Default-header values

        public override int GetHashCode() { return 0; } //This is only done to stop the compiler from telling us this class needs to implement this function
        /// <summary>
        /// Matches only an exact Var_VertRefAngle with an equal value; every other type goes to
        /// base.Equals.
        /// </summary>
        public override bool Equals (Object obj)
        {
            if (obj == null)                return false;
            if (obj.GetType()==typeof(Var_VertRefAngle)) {
                Var_VertRefAngle other = (Var_VertRefAngle)obj;
                if (!(value.Equals(other.value))) return false;
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Reference checks through Object avoid recursion. Two nulls compare equal, and a null
        /// compares unequal to a non-null instance.
        /// </summary>
        public static bool operator == (Var_VertRefAngle a, Var_VertRefAngle b)
        {
            if ((Object)a == null && (Object)b == null)    return true;
            if ((Object)a == null)                         return false;
            return a.Equals(b);
        }
        public static bool operator != (Var_VertRefAngle a, Var_VertRefAngle b) { return !(a == b); }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				value.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [VariableAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("")]
    public partial class Var_SinTable : VariableType
    {
        #region Constructors
        /// <summary>
        /// The default table is an empty TArray&lt;TS8&gt;.
        /// </summary>
        public Var_SinTable()
        {
			value = new TArray<TS8>();
        }
        public Var_SinTable(TArray<TS8> value)
        {
            this.value = value;
        }
        #endregion Constructors

        /// <summary>
        /// The field is a TArray&lt;TS8&gt; but the property exposes TS8[], so both get and set
        /// depend on conversions between the two types defined by TArray.
        /// </summary>
        TArray<TS8> value;
        [Description("")]
        public TS8[] Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        #region Default-header values
        public override ushort Variable_Id { get{ return VariableId; } }
        public override ushort Category { get{ return 1; } }
        public override byte Func_InterfaceId { get{ return 12; } }

        /// <summary>
        /// 780 for the sine table; the cosine table below uses 781.
        /// </summary>
        public const ushort VariableId = 780;
        #endregion Default-header values

        public override int GetHashCode() { return 0; } //This is only done to stop the compiler from telling us this class needs to implement this function
        public override bool Equals (Object obj)
        {
            if (obj == null)                return false;
            if (obj.GetType()==typeof(Var_SinTable)) {
                Var_SinTable other = (Var_SinTable)obj;
                // Whether two tables count as equal is decided entirely by TArray's Equals on the
                // two value fields.
                if (!(value.Equals(other.value))) return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator == (Var_SinTable a, Var_SinTable b)
        {
            if ((Object)a == null && (Object)b == null)    return true;
            if ((Object)a == null)                         return false;
            return a.Equals(b);
        }
        public static bool operator != (Var_SinTable a, Var_SinTable b) { return !(a == b); }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				// The whole table, including however TArray marks its length, is written by
				// TArray's own ToBinaryStream.
				value.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				// UnPack replaces the field with a newly read array, and count is not used to
				// limit the length.
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [VariableAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("")]
    public partial class Var_CosTable : VariableType
    {
        #region Constructors
        public Var_CosTable()
        {
			// Starts as an empty table, like the sine table.
			value = new TArray<TS8>();
        }
        public Var_CosTable(TArray<TS8> value)
        {
            this.value = value;
        }
        #endregion Constructors

        TArray<TS8> value;
        [Description("")]
        public TS8[] Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        #region Default-header values
        public override ushort Variable_Id { get{ return VariableId; } }
        public override ushort Category { get{ return 1; } }
        public override byte Func_InterfaceId { get{ return 12; } }

        /// <summary>
        /// 781, one above the sine table's 780.
        /// </summary>
        public const ushort VariableId = 781;
        #endregion Default-header values

        public override int GetHashCode() { return 0; } //This is only done to stop the compiler from telling us this class needs to implement this function
        public override bool Equals (Object obj)
        {
            if (obj == null)                return false;
            if (obj.GetType()==typeof(Var_CosTable)) {
                Var_CosTable other = (Var_CosTable)obj;
                // As with the sine table, equality rests on TArray's Equals.
                if (!(value.Equals(other.value))) return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator == (Var_CosTable a, Var_CosTable b)
        {
            if ((Object)a == null && (Object)b == null)    return true;
            if ((Object)a == null)                         return false;
            return a.Equals(b);
        }
        public static bool operator != (Var_CosTable a, Var_CosTable b) { return !(a == b); }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				// Same layout as the sine table, written by TArray.
				value.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				// Replaces the whole cosine table with the one read from the stream.
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [VariableAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("")]
    public partial class CosSinToFpga : VariableType
    {
        #region Constructors
        public CosSinToFpga()
        {
			// This default is TBool(true), while the other variables here start at zero, empty, or
			// a parameterless constructor.
			value = new TBool(true);
        }
        public CosSinToFpga(TBool value)
        {
            this.value = value;
        }
        #endregion Constructors

        TBool value;
        [Description("If true, send cos and sin-tables to fpga int the upstart.")]
        public TBool Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        #region Default-header values
        public override ushort Variable_Id { get{ return VariableId; } }
        public override ushort Category { get{ return 1; } }
        public override byte Func_InterfaceId { get{ return 12; } }

        /// <summary>
        /// 782 follows the cosine table id 781.
        /// </summary>
        public const ushort VariableId = 782;
        #endregion Default-header values

        public override int GetHashCode() { return 0; } //This is only done to stop the compiler from telling us this class needs to implement this function
        public override bool Equals (Object obj)
        {
            if (obj == null)                return false;
            if (obj.GetType()==typeof(CosSinToFpga)) {
                CosSinToFpga other = (CosSinToFpga)obj;
                // Compares only the flag; two instances holding equal TBool values are equal.
                if (!(value.Equals(other.value))) return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator == (CosSinToFpga a, CosSinToFpga b)
        {
            if ((Object)a == null && (Object)b == null)    return true;
            if ((Object)a == null)                         return false;
            return a.Equals(b);
        }
        public static bool operator != (CosSinToFpga a, CosSinToFpga b) { return !(a == b); }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				// Writes the single flag.
				value.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				// Reads one TBool into value; on failure Parsed becomes BadData and the exception
				// is rethrown.
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [VariableAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Threshold to detect a pulse on the coarse line for Horizontal sensor 2.")]
    public partial class PeakThresholdHor2 : VariableType
    {
        #region Constructors
        public PeakThresholdHor2()
        {
			// The default threshold comes from TU8's parameterless constructor, not from an
			// explicit number.
			value = new TU8();
        }
        public PeakThresholdHor2(TU8 value)
        {
            this.value = value;
        }
        #endregion Constructors

        TU8 value;
        [Description("")]
        public TU8 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        #region Default-header values
        public override ushort Variable_Id { get{ return VariableId; } }
        public override ushort Category { get{ return 1; } }
        public override byte Func_InterfaceId { get{ return 12; } }

        /// <summary>
        /// 786, with the vertical sensor 1 threshold below at 787.
        /// </summary>
        public const ushort VariableId = 786;
        #endregion Default-header values

        public override int GetHashCode() { return 0; } //This is only done to stop the compiler from telling us this class needs to implement this function
        public override bool Equals (Object obj)
        {
            if (obj == null)                return false;
            if (obj.GetType()==typeof(PeakThresholdHor2)) {
                PeakThresholdHor2 other = (PeakThresholdHor2)obj;
                // Equal exactly when the two TU8 thresholds are equal by TU8's Equals.
                if (!(value.Equals(other.value))) return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator == (PeakThresholdHor2 a, PeakThresholdHor2 b)
        {
            if ((Object)a == null && (Object)b == null)    return true;
            if ((Object)a == null)                         return false;
            return a.Equals(b);
        }
        public static bool operator != (PeakThresholdHor2 a, PeakThresholdHor2 b) { return !(a == b); }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				// Writes the one-byte-typed threshold through TU8.ToBinaryStream.
				value.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				// Reads the threshold back and ignores count.
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
    [VariableAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Threshold to detect a pulse on the coarse line for Vertical sensor 1.")]
    public partial class PeakThresholdVert1 : VariableType
    {
        #region Constructors
        public PeakThresholdVert1()
        {
			// Same default as the horizontal threshold, from TU8's parameterless constructor.
			value = new TU8();
        }
        public PeakThresholdVert1(TU8 value)
        {
            this.value = value;
        }
        #endregion Constructors

        TU8 value;
        [Description("")]
        public TU8 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        #region Default-header values
        public override ushort Variable_Id { get{ return VariableId; } }
        public override ushort Category { get{ return 1; } }
        public override byte Func_InterfaceId { get{ return 12; } }

        /// <summary>
        /// 787 is the highest variable id in this file.
        /// </summary>
        public const ushort VariableId = 787;
        #endregion Default-header values

        public override int GetHashCode() { return 0; } //This is only done to stop the compiler from telling us this class needs to implement this function
        public override bool Equals (Object obj)
        {
            if (obj == null)                return false;
            if (obj.GetType()==typeof(PeakThresholdVert1)) {
                PeakThresholdVert1 other = (PeakThresholdVert1)obj;
                if (!(value.Equals(other.value))) return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator == (PeakThresholdVert1 a, PeakThresholdVert1 b)
        {
            if ((Object)a == null && (Object)b == null)    return true;
            if ((Object)a == null)                         return false;
            return a.Equals(b);
        }
        public static bool operator != (PeakThresholdVert1 a, PeakThresholdVert1 b) { return !(a == b); }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
			try {
				// Writes the threshold value only.
				value.ToBinaryStream(writer);
			}
			catch(Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
			try {
				// Reads one TU8. If the read fails, Parsed is set to BadData and the exception
				// propagates.
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Success;
			}
			catch(Exception) { Parsed = ParsedStatus.BadData; throw; }
        }
    }
}
