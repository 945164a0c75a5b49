/*
 * Defines request and response classes for interface 15: pairs for ScanI2c, ReadAdc,
 * SetPwrCtrlPin, ReadPwrCtrlPin and PowerUp, plus a ReadWeim request without a payload. A request
 * and its response carry the same Id and Func_Name. Every class writes its fields with
 * ToBinaryStream in declaration order and restores them with ParseBinaryStream in that same order.
 * Enum fields go through CalrivoSerializeRoot.WriteEnum and ReadEnum, while typed values and
 * arrays use their own ToBinaryStream and Globals.UnPack. Parsed becomes Fine after a complete
 * read and Error_Fatal when a read throws, and the exception is then rethrown.
 */
namespace Brimeto.Sally.PcsTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Sally.Mx35Test;

    #region ScanI2c

    /// <summary>
    /// Tagged Request and derived from DeviceRequest with its own type as the type argument. Each
    /// request class in this file follows that pattern.
    /// </summary>
    [Request]
    public class ScanI2c_Request : DeviceRequest<ScanI2c_Request>
    {
        /// <summary>
        /// Id 10 is shared with ScanI2c_Response below; the request and response for one operation
        /// use the same number.
        /// </summary>
        public const byte Id = 10;

        #region Private Variables

        /// <summary>
        /// The whole payload of this request. It is serialized as an enum through
        /// CalrivoSerializeRoot, not as a DeviceValueType.
        /// </summary>
        private I2cChannel i2cNumber;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public ScanI2c_Request() :
            base()
        {
            // The default constructor selects I2cChannel.OnBoard, so a request built without
            // arguments targets that channel unless I2cNumber is set.
            this.i2cNumber = I2cChannel.OnBoard;
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public ScanI2c_Request(I2cChannel i2cNumber) :
            base()
        {
            this.i2cNumber = i2cNumber;
        }
        #endregion

        #region Properties

        [Description(null)]
        public I2cChannel I2cNumber
        {
            get { return i2cNumber; }
            set { i2cNumber = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// IsInternal returns false for every class in this file.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ScanI2c"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        /// <summary>
        /// Every request and response in this file returns zero here.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        /// <summary>
        /// Writes only the channel. ParseBinaryStream reads exactly one enum back, so both sides
        /// rely on the same CalrivoSerializeRoot encoding for I2cChannel.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<I2cChannel>(i2cNumber, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to I2cChannel before it is stored, and Parsed is
                // set only once that succeeds.
                i2cNumber = ((I2cChannel)CalrivoSerializeRoot.ReadEnum<I2cChannel>(reader));
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Tagged Response and derived from DeviceResponse with its own type as the type argument, as
    /// are the other response classes here.
    /// </summary>
    [Response]
    public class ScanI2c_Response : DeviceResponse<ScanI2c_Response>
    {
        public const byte Id = 10;

        #region Private Variables

        /// <summary>
        /// A TArray of TU32 values, kept in that form so it can serialize itself. The I2cAddress
        /// property exposes it as a plain array.
        /// </summary>
        private TArray<TU32> i2cAddress;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public ScanI2c_Response() :
            base()
        {
            // Starts as a new TArray rather than null, so ToBinaryStream can call
            // i2cAddress.ToBinaryStream on a default-built response.
            this.i2cAddress = new TArray<TU32>();
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public ScanI2c_Response(TArray<TU32> i2cAddress) :
            base()
        {
            this.i2cAddress = i2cAddress;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Converts through explicit casts in both directions. Callers see TU32[], while the field
        /// and the stream keep the TArray form.
        /// </summary>
        [Description(null)]
        public TU32[] I2cAddress
        {
            get { return (TU32[])i2cAddress; }
            set { i2cAddress = (TArray<TU32>)value; }
        }

        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ScanI2c"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array writes itself directly, rather than through the DeviceValueType cast
                // used for single values.
                i2cAddress.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // A single UnPack call with the TArray type fills the whole array field.
                Globals.UnPack<TArray<TU32>>(reader, out i2cAddress);
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

    #region ReadAdc

    [Request]
    public class ReadAdc_Request : DeviceRequest<ReadAdc_Request>
    {
        /// <summary>
        /// Id 11 is shared with ReadAdc_Response.
        /// </summary>
        public const byte Id = 11;

        #region Private Variables

        /// <summary>
        /// Selects which converter to read. It is the only field, written as an enum.
        /// </summary>
        private AdcSel adConverter;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public ReadAdc_Request() :
            base()
        {
            // Defaults to AdcSel.OnX35BoardAdc, the same member the response's default constructor
            // uses.
            this.adConverter = (AdcSel.OnX35BoardAdc);
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public ReadAdc_Request(AdcSel adConverter) :
            base()
        {
            this.adConverter = adConverter;
        }
        #endregion

        #region Properties

        [Description(null)]
        public AdcSel AdConverter
        {
            get { return adConverter; }
            set { adConverter = value; }
        }

        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ReadAdc"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // A single enum is the entire request body.
                CalrivoSerializeRoot.WriteEnum<AdcSel>(adConverter, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // If ReadEnum throws, adConverter keeps its previous value and Parsed becomes
                // Error_Fatal.
                adConverter = ((AdcSel)CalrivoSerializeRoot.ReadEnum<AdcSel>(reader));
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    [Response]
    public class ReadAdc_Response : DeviceResponse<ReadAdc_Response>
    {
        public const byte Id = 11;

        #region Private Variables

        /// <summary>
        /// The response carries the converter selection ahead of the channel readings, so the enum
        /// is written and read before the array.
        /// </summary>
        private AdcSel adConverter;
        /// <summary>
        /// Channel readings as a TArray of Ad7997ChannelData, exposed as a plain array by the Info
        /// property.
        /// </summary>
        private TArray<Ad7997ChannelData> info;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public ReadAdc_Response() :
            base()
        {
            this.adConverter = (AdcSel.OnX35BoardAdc);
            // Both fields are set to non-null starting values, so a default-built response can be
            // serialized at once.
            this.info = new TArray<Ad7997ChannelData>();
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public ReadAdc_Response(AdcSel adConverter, TArray<Ad7997ChannelData> info) :
            base()
        {
            this.adConverter = adConverter;
            this.info = info;
        }
        #endregion

        #region Properties

        [Description(null)]
        public AdcSel AdConverter
        {
            get { return adConverter; }
            set { adConverter = value; }
        }
        [Description(null)]
        public Ad7997ChannelData[] Info
        {
            get { return (Ad7997ChannelData[])info; }
            set { info = (TArray<Ad7997ChannelData>)value; }
        }

        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ReadAdc"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is enum then array, and ParseBinaryStream reads in the same order.
                // Swapping either side alone would read array bytes as an enum.
                CalrivoSerializeRoot.WriteEnum<AdcSel>(adConverter, writer);
                info.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                adConverter = ((AdcSel)CalrivoSerializeRoot.ReadEnum<AdcSel>(reader));
                // Reached only after the enum read succeeds. If the array read then throws,
                // adConverter already holds the new value while Parsed becomes Error_Fatal.
                Globals.UnPack<TArray<Ad7997ChannelData>>(reader, out info);
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

    #region SetPwrCtrlPin

    [Request]
    public class SetPwrCtrlPin_Request : DeviceRequest<SetPwrCtrlPin_Request>
    {
        /// <summary>
        /// Id 12 is used by both SetPwrCtrlPin_Request and SetPwrCtrlPin_Response.
        /// </summary>
        public const byte Id = 12;

        #region Private Variables

        /// <summary>
        /// The pin to set, serialized as an enum and written first.
        /// </summary>
        private PwrCtrlPin pin;
        /// <summary>
        /// The requested state for the pin, written after pin as a TBool.
        /// </summary>
        private TBool on;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public SetPwrCtrlPin_Request() :
            base()
        {
            // The default pin is PwrCtrlPin.Reset_Bar and the state is a fresh TBool.
            // ReadPwrCtrlPin_Request uses the same default pin.
            this.pin = PwrCtrlPin.Reset_Bar;
            this.on = new TBool();
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public SetPwrCtrlPin_Request(PwrCtrlPin pin, TBool on) :
            base()
        {
            this.pin = pin;
            this.on = on;
        }
        #endregion

        #region Properties

        [Description(null)]
        public PwrCtrlPin Pin
        {
            get { return pin; }
            set { pin = value; }
        }
        [Description(null)]
        public TBool On
        {
            get { return on; }
            set { on = value; }
        }

        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "SetPwrCtrlPin"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // pin goes through WriteEnum while on uses its own ToBinaryStream, so the two
                // fields take different serialization paths in a fixed order.
                CalrivoSerializeRoot.WriteEnum<PwrCtrlPin>(pin, writer);
                ((DeviceValueType)on).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                pin = ((PwrCtrlPin)CalrivoSerializeRoot.ReadEnum<PwrCtrlPin>(reader));
                // Reads the TBool only after the pin enum, matching the write order. A failure
                // here leaves pin already updated.
                Globals.UnPack<TBool>(reader, out on);
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// A response with no fields; only its type, Id and Func_Name distinguish it.
    /// </summary>
    [Response]
    public class SetPwrCtrlPin_Response : DeviceResponse<SetPwrCtrlPin_Response>
    {
        public const byte Id = 12;

        #region Private Variables


        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public SetPwrCtrlPin_Response() :
            base()
        {
        }
        #endregion

        #region Properties


        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "SetPwrCtrlPin"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        /// <summary>
        /// The try block is empty, so nothing is written and the serialized body of this response
        /// is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads no bytes from reader and marks the object Fine.
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

    #region ReadPwrCtrlPin

    [Request]
    public class ReadPwrCtrlPin_Request : DeviceRequest<ReadPwrCtrlPin_Request>
    {
        /// <summary>
        /// Id 13 is shared by ReadPwrCtrlPin_Request and ReadPwrCtrlPin_Response.
        /// </summary>
        public const byte Id = 13;

        #region Private Variables

        /// <summary>
        /// The pin to read. Its result type is the single TBool in ReadPwrCtrlPin_Response.
        /// </summary>
        private PwrCtrlPin pin;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public ReadPwrCtrlPin_Request() :
            base()
        {
            this.pin = PwrCtrlPin.Reset_Bar;
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public ReadPwrCtrlPin_Request(PwrCtrlPin pin) :
            base()
        {
            this.pin = pin;
        }
        #endregion

        #region Properties

        [Description(null)]
        public PwrCtrlPin Pin
        {
            get { return pin; }
            set { pin = value; }
        }

        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ReadPwrCtrlPin"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the pin enum is sent.
                CalrivoSerializeRoot.WriteEnum<PwrCtrlPin>(pin, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Stores the decoded pin and then sets Parsed to Fine; a throw from ReadEnum skips
                // both steps.
                pin = ((PwrCtrlPin)CalrivoSerializeRoot.ReadEnum<PwrCtrlPin>(reader));
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    [Response]
    public class ReadPwrCtrlPin_Response : DeviceResponse<ReadPwrCtrlPin_Response>
    {
        public const byte Id = 13;

        #region Private Variables

        /// <summary>
        /// The single TBool payload. Its name, value, matches the implicit setter parameter, which
        /// matters in the property below.
        /// </summary>
        private TBool value;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public ReadPwrCtrlPin_Response() :
            base()
        {
            // Starts as a fresh TBool, so the field can be cast and written on a default-built
            // response.
            this.value = new TBool();
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public ReadPwrCtrlPin_Response(TBool value) :
            base()
        {
            this.value = value;
        }
        #endregion

        #region Properties

        [Description(null)]
        public TBool Value
        {
            // Inside a getter no implicit parameter exists, so value here refers to the field.
            get { return value; }
            // In a setter the bare name value is the incoming parameter, so this.value is needed
            // to reach the field. Without it the assignment would not change the field.
            set { this.value = value; }
        }

        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ReadPwrCtrlPin"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)value).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // One TBool read fills the whole response.
                Globals.UnPack<TBool>(reader, out value);
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

    #region PowerUp

    [Request]
    public class PowerUp_Request : DeviceRequest<PowerUp_Request>
    {
        /// <summary>
        /// Id 14 is used by both PowerUp_Request and PowerUp_Response.
        /// </summary>
        public const byte Id = 14;

        #region Private Variables

        /// <summary>
        /// The on or off flag, written before powerModules.
        /// </summary>
        private TBool powerOn;
        /// <summary>
        /// A TU16 selector, described as the modules to turn on or off, written after powerOn.
        /// </summary>
        private TU16 powerModules;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public PowerUp_Request() :
            base()
        {
            this.powerOn = new TBool();
            // 65535 is UInt16.MaxValue, with every bit set. powerOn, by contrast, starts as a
            // fresh TBool.
            this.powerModules = (new TU16((UInt16)65535));
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public PowerUp_Request(TBool powerOn, TU16 powerModules) :
            base()
        {
            this.powerOn = powerOn;
            this.powerModules = powerModules;
        }
        #endregion

        #region Properties

        [Description(null)]
        public TBool PowerOn
        {
            get { return powerOn; }
            set { powerOn = value; }
        }
        [Description("Modules to turn on/off.")]
        public TU16 PowerModules
        {
            get { return powerModules; }
            set { powerModules = value; }
        }

        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "PowerUp"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        /// <summary>
        /// Writes the flag first and then the module selector; ParseBinaryStream reads them in the
        /// same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)powerOn).ToBinaryStream(writer);
                ((DeviceValueType)powerModules).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TBool>(reader, out powerOn);
                // If the TBool read succeeds and this read throws, powerOn keeps the new value
                // even though Parsed becomes Error_Fatal.
                Globals.UnPack<TU16>(reader, out powerModules);
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// No payload, like SetPwrCtrlPin_Response. Only Id 14 and the name tie it to PowerUp_Request.
    /// </summary>
    [Response]
    public class PowerUp_Response : DeviceResponse<PowerUp_Response>
    {
        public const byte Id = 14;

        #region Private Variables


        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public PowerUp_Response() :
            base()
        {
        }
        #endregion

        #region Properties


        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "PowerUp"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        /// <summary>
        /// Writes nothing, so the body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Consumes no bytes and reports Fine.
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

    #region ReadWeim

    /// <summary>
    /// A request with no fields. Func_Id 19 and Func_Name alone identify it on interface 15.
    /// </summary>
    [Request]
    public class ReadWeim_Request : DeviceRequest<ReadWeim_Request>
    {
        public const byte Id = 19;

        #region Private Variables


        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public ReadWeim_Request() :
            base()
        {
        }
        #endregion

        #region Properties


        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ReadWeim"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return ((TU16)(ushort)0); } }

        /// <summary>
        /// There are no fields, so nothing is written and the serialized body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads nothing from reader and reports Fine, so any bytes left in the stream stay
                // unread by this method.
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

}
