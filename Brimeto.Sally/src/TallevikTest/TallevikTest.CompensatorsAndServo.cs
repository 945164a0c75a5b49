namespace Brimeto.Sally.TallevikTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// Set the Period of the measurement to 0.
  /// </summary>
  [Response()]
  [Description("Set the Period of the measurement to 0.")]
  public class ResetAngleMeasurement_Response : DeviceResponse<ResetAngleMeasurement_Response>
  {
    /// <summary>
    /// The Id constant must stay equal to Func_Id, and it is shared with the matching request so
    /// the two can be paired.
    /// </summary>
    public const Byte Id = 6;

    /// <summary>
    /// Constructor
    /// </summary>
    public ResetAngleMeasurement_Response() : base()
    {
    }

    /// <summary>
    /// Returning false marks this message as part of the public interface, and every message in
    /// this file does the same.
    /// </summary>
    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 6; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "ResetAngleMeasurement"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    /// <summary>
    /// The zero timeout is shared by every message in this file.
    /// </summary>
    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The response writes nothing, so its body on the wire is empty.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      // There is nothing to read, so parsing always passes and the count argument plays no part.
      try
      {
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }

  [Request()]
  public class EnableCompensations_Request : DeviceRequest<EnableCompensations_Request>
  {
    /// <summary>
    /// The request and the response use the same id, 7, so the reply can be matched to the request
    /// that caused it.
    /// </summary>
    public const Byte Id = 7;

    /// <summary>
    /// Constructor.
    /// </summary>
    public EnableCompensations_Request()
      : base()
    {
      // Each flag starts as a fresh TBool so that serializing a default-constructed request does
      // not hit a null field.
      this.amplitude = new TBool();
      this.sensor = new TBool();
      this.period = new TBool();
    }

    /// <summary>
    /// Instantiate an <see cref="EnableCompensations_Request"/> instance and initialize it.
    /// </summary>
    /// <param name="amplitude">The initial value of the <see cref="Amplitude"/> property.</param>
    /// <param name="sensor">The initial value of the <see cref="Sensor"/> property.</param>
    /// <param name="period">The initial value of the <see cref="Period"/> property.</param>
    public EnableCompensations_Request(TBool amplitude, TBool sensor, TBool period)
    {
      // This constructor stores the given TBool instances as they are. A null argument leaves that
      // field null, and ToBinaryStream would then throw when it reaches it.
      this.amplitude = amplitude;
      this.sensor = sensor;
      this.period = period;
    }

    TBool amplitude;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>Enables the amplitude compensator.</para>
    /// </summary>
    [System.ComponentModel.Description("Enables the amplitude compensator.")]
    public TBool Amplitude
    {
      get
      {
        return this.amplitude;
      }
      set
      {
        this.amplitude = value;
      }
    }

    TBool sensor;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>Enables the sensor compensator.</para>
    /// </summary>
    [System.ComponentModel.Description("Enables the sensor compensator.")]
    public TBool Sensor
    {
      get
      {
        return this.sensor;
      }
      set
      {
        this.sensor = value;
      }
    }

    TBool period;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>Enables the period compensator.</para>
    /// </summary>
    [System.ComponentModel.Description("Enables the period compensator.")]
    public TBool Period
    {
      get
      {
        return this.period;
      }
      set
      {
        this.period = value;
      }
    }

    #region DeviceRequest<EnableCompensations_Request> Members

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 7; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "EnableCompensations"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this request to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The three flags are written in a fixed order: amplitude, sensor, period. The receiver
        // tells them apart by position alone.
        this.amplitude.ToBinaryStream(writer);
        this.sensor.ToBinaryStream(writer);
        this.period.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Each flag is read back in the order it was written. A stream holding fewer than three
        // values throws here, before Parsed is marked as passed.
        Globals.UnPack(reader, out this.amplitude);
        Globals.UnPack(reader, out this.sensor);
        Globals.UnPack(reader, out this.period);
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        // On failure Parsed is set to ParseFailed before the exception is rethrown, so callers can
        // inspect the status even after catching the exception.
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
    #endregion
  }

  [Response()]
  public class EnableCompensations_Response : DeviceResponse<EnableCompensations_Response>
  {
    /// <summary>
    /// Matches EnableCompensations_Request.Id. The acknowledgement has no fields of its own.
    /// </summary>
    public const Byte Id = 7;

    /// <summary>
    /// Constructor
    /// </summary>
    public EnableCompensations_Response() : base()
    {
    }

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 7; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "EnableCompensations"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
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

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read from the stream, so this response always parses successfully.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }

  [Request()]
  [System.ComponentModel.Description("Set the max and min values of the specified sensor.")]
  public class SetAmplitudeCompensator_Request : DeviceRequest<SetAmplitudeCompensator_Request>
  {
    /// <summary>
    /// Id 8 is paired with SetAmplitudeCompensator_Response.Id, and Func_Id below must return the
    /// same value.
    /// </summary>
    public const Byte Id = 8;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SetAmplitudeCompensator_Request()
      : base()
    {
      // The defaults are the az axis and the frontEnd sensor, with all four limits freshly
      // constructed, so every field is set before it can be serialized.
      this.axis = TallevikTest.Axis.az;
      this.sensor = TallevikTest.Sensor.frontEnd;
      this.maximumA = new TU16();
      this.minimumA = new TU16();
      this.maximumB = new TU16();
      this.minimumB = new TU16();
    }

    /// <summary>
    /// Instantiate an <see cref="SetAmplitudeCompensator_Request"/> instance and initialize it.
    /// </summary>
    /// <param name="axis">The initial value of the <see cref="Axis"/> property.</param>
    /// <param name="sensor">The initial value of the <see cref="Sensor"/> property.</param>
    /// <param name="maximumA">The initial value of the <see cref="MaximumA"/> property.</param>
    /// <param name="minimumA">The initial value of the <see cref="MinimumA"/> property.</param>
    /// <param name="maximumB">The initial value of the <see cref="MaximumB"/> property.</param>
    /// <param name="minimumB">The initial value of the <see cref="MinimumB"/> property.</param>
    public SetAmplitudeCompensator_Request(Axis axis, Sensor sensor, TU16 maximumA, TU16 minimumA, TU16 maximumB, TU16 minimumB)
    {
      // The limits are stored without any check that a maximum is at least its minimum.
      this.axis = axis;
      this.sensor = sensor;
      this.maximumA = maximumA;
      this.minimumA = minimumA;
      this.maximumB = maximumB;
      this.minimumB = minimumB;
    }

    Axis axis;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The axis to compensate.</para>
    /// </summary>
    [System.ComponentModel.Description("The axis to compensate.")]
    public Axis Axis
    {
      get
      {
        return this.axis;
      }
      set
      {
        this.axis = value;
      }
    }

    Sensor sensor;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The sensor to compensate.</para>
    /// </summary>
    [System.ComponentModel.Description("The sensor to compensate.")]
    public Sensor Sensor
    {
      get
      {
        return this.sensor;
      }
      set
      {
        this.sensor = value;
      }
    }

    TU16 maximumA;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The maximum value of this period chA.</para>
    /// </summary>
    [System.ComponentModel.Description("The maximum value of this period chA.")]
    public TU16 MaximumA
    {
      get
      {
        return this.maximumA;
      }
      set
      {
        this.maximumA = value;
      }
    }

    TU16 minimumA;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The minimum value of this period, chA.</para>
    /// </summary>
    [System.ComponentModel.Description("The minimum value of this period, chA.")]
    public TU16 MinimumA
    {
      get
      {
        return this.minimumA;
      }
      set
      {
        this.minimumA = value;
      }
    }

    TU16 maximumB;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The maximum value of this period chB.</para>
    /// </summary>
    [System.ComponentModel.Description("The maximum value of this period chB.")]
    public TU16 MaximumB
    {
      get
      {
        return this.maximumB;
      }
      set
      {
        this.maximumB = value;
      }
    }

    TU16 minimumB;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The minimum value of this period, chB.</para>
    /// </summary>
    [System.ComponentModel.Description("The minimum value of this period, chB.")]
    public TU16 MinimumB
    {
      get
      {
        return this.minimumB;
      }
      set
      {
        this.minimumB = value;
      }
    }

    #region DeviceRequest<SetAmplitudeCompensator_Request> Members

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 8; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "SetAmplitudeCompensator"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this request to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Fields go on the wire in this exact order: axis, sensor, then the A maximum and minimum,
        // then the B maximum and minimum. ParseBinaryStream reads them back in the same order, so
        // any reordering or insertion must be made in both methods at once.
        CalrivoSerializeRoot.WriteEnum<Axis>(this.axis, writer);
        CalrivoSerializeRoot.WriteEnum<Sensor>(this.sensor, writer);
        this.maximumA.ToBinaryStream(writer);
        this.minimumA.ToBinaryStream(writer);
        this.maximumB.ToBinaryStream(writer);
        this.minimumB.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // The enums are read first because they were written first; the four TU16 limits follow in
        // the order MaximumA, MinimumA, MaximumB, MinimumB.
        this.axis = (Axis)CalrivoSerializeRoot.ReadEnum<Axis>(reader);
        this.sensor = (Sensor)CalrivoSerializeRoot.ReadEnum<Sensor>(reader);
        Globals.UnPack(reader, out this.maximumA);
        Globals.UnPack(reader, out this.minimumA);
        Globals.UnPack(reader, out this.maximumB);
        Globals.UnPack(reader, out this.minimumB);
        // Parsed is marked as passed only after every field has been read, so a stream that ends
        // early never leaves this request flagged as passed.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        // A failed read may already have overwritten some fields with new values, leaving the
        // request half updated. Parsed records the failure, and the exception is rethrown so the
        // caller still sees it.
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
    #endregion
  }

  /// <summary>
  /// Set the max and min values of the specified sensor.
  /// </summary>
  [Response()]
  [System.ComponentModel.Description("Set the max and min values of the specified sensor.")]
  public class SetAmplitudeCompensator_Response : DeviceResponse<SetAmplitudeCompensator_Response>
  {
    /// <summary>
    /// Matches SetAmplitudeCompensator_Request.Id. The response body is empty.
    /// </summary>
    public const Byte Id = 8;

    /// <summary>
    /// Constructor
    /// </summary>
    public SetAmplitudeCompensator_Response() : base()
    {
    }

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 8; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "SetAmplitudeCompensator"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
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

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read from the stream, so this response always parses successfully.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }

  [Request()]
  [System.ComponentModel.Description("Set the sensor compensator of the specifed sensor.")]
  public class SetSensorCompensator_Request : DeviceRequest<SetSensorCompensator_Request>
  {
    /// <summary>
    /// Id 9 is shared with SetSensorCompensator_Response.
    /// </summary>
    public const Byte Id = 9;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SetSensorCompensator_Request()
      : base()
    {
      // Starts with an empty point list, so a default request serializes an empty array rather
      // than a null one.
      this.axis = TallevikTest.Axis.az;
      this.sensor = TallevikTest.Sensor.frontEnd;
      this.compensationPoints = new TArray<TD32>();
    }

    /// <summary>
    /// Instantiate an <see cref="SetSensorCompensator_Request"/> instance and initialize it.
    /// </summary>
    /// <param name="axis">The initial value of the <see cref="Axis"/> property.</param>
    /// <param name="sensor">The initial value of the <see cref="Sensor"/> property.</param>
    /// <param name="compensationPoints">The initial value of the <see cref="CompensationPoints"/> property.</param>
    public SetSensorCompensator_Request(Axis axis, Sensor sensor, TArray<TD32> compensationPoints)
    {
      // The passed array is stored as given. A null array would make ToBinaryStream throw.
      this.axis = axis;
      this.sensor = sensor;
      this.compensationPoints = compensationPoints;
    }

    Axis axis;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The axis to compensate.</para>
    /// </summary>
    [System.ComponentModel.Description("The axis to compensate.")]
    public Axis Axis
    {
      get
      {
        return this.axis;
      }
      set
      {
        this.axis = value;
      }
    }

    Sensor sensor;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The sensor to compensate.</para>
    /// </summary>
    [System.ComponentModel.Description("The sensor to compensate.")]
    public Sensor Sensor
    {
      get
      {
        return this.sensor;
      }
      set
      {
        this.sensor = value;
      }
    }

    TArray<TD32> compensationPoints;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>A list (11) of the compensations for the sensor.</para>
    /// </summary>
    [System.ComponentModel.Description("A list (11) of the compensations for the sensor.")]
    public TD32[] CompensationPoints
    {
      get
      {
        // The getter converts the TArray to a plain TD32 array on every read. Callers should set
        // the property again after changing elements, rather than relying on edits made to the
        // returned array.
        return (TD32[])this.compensationPoints;
      }
      set
      {
        // The setter converts the array back to a TArray. The count of points is taken as given,
        // and the eleven named in the description is not checked here.
        this.compensationPoints = (TArray<TD32>)value;
      }
    }

    #region DeviceRequest<SetSensorCompensator_Request> Members

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 9; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "SetSensorCompensator"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this request to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Axis and sensor go out first and the compensation array last. The array is the only
        // variable-length field here, so keeping it at the end means the fixed fields never move.
        CalrivoSerializeRoot.WriteEnum<Axis>(this.axis, writer);
        CalrivoSerializeRoot.WriteEnum<Sensor>(this.sensor, writer);
        this.compensationPoints.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        this.axis = (Axis)CalrivoSerializeRoot.ReadEnum<Axis>(reader);
        this.sensor = (Sensor)CalrivoSerializeRoot.ReadEnum<Sensor>(reader);
        // The array is read through Globals.UnPack, which replaces the whole field. Whatever
        // points were held before are not merged with the incoming ones.
        Globals.UnPack(reader, out this.compensationPoints);
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
    #endregion
  }

  /// <summary>
  /// Set the sensor compensator of the specifed sensor.
  /// </summary>
  [Response()]
  [System.ComponentModel.Description("Set the sensor compensator of the specifed sensor.")]
  public class SetSensorCompensator_Response : DeviceResponse<SetSensorCompensator_Response>
  {
    /// <summary>
    /// Matches SetSensorCompensator_Request.Id. The response body is empty.
    /// </summary>
    public const Byte Id = 9;

    /// <summary>
    /// Constructor
    /// </summary>
    public SetSensorCompensator_Response() : base()
    {
    }

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 9; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "SetSensorCompensator"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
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

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read from the stream, so this response always parses successfully.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }

  [Request()]
  public class SetPeriodCompensator_Request : DeviceRequest<SetPeriodCompensator_Request>
  {
    /// <summary>
    /// Id 10 is shared with SetPeriodCompensator_Response.
    /// </summary>
    public const Byte Id = 10;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SetPeriodCompensator_Request()
      : base()
    {
      // The defaults are the az axis, the frontEnd sensor, a new TU16 period and a new TD64
      // compensation.
      this.axis = TallevikTest.Axis.az;
      this.sensor = TallevikTest.Sensor.frontEnd;
      this.period = new TU16();
      this.compensation = new TD64();
    }

    /// <summary>
    /// Instantiate an <see cref="SetPeriodCompensator_Request"/> instance and initialize it.
    /// </summary>
    /// <param name="axis">The initial value of the <see cref="Axis"/> property.</param>
    /// <param name="sensor">The initial value of the <see cref="Sensor"/> property.</param>
    /// <param name="period">The initial value of the <see cref="Period"/> property.</param>
    /// <param name="compensation">The initial value of the <see cref="Compensation"/> property.</param>
    public SetPeriodCompensator_Request(Axis axis, Sensor sensor, TU16 period, TD64 compensation)
    {
      // The given values are stored without a range check on the period or the compensation.
      this.axis = axis;
      this.sensor = sensor;
      this.period = period;
      this.compensation = compensation;
    }

    Axis axis;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The axis to compensate.</para>
    /// </summary>
    [System.ComponentModel.Description("The axis to compensate.")]
    public Axis Axis
    {
      get
      {
        return this.axis;
      }
      set
      {
        this.axis = value;
      }
    }

    Sensor sensor;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The sensor to compensate.</para>
    /// </summary>
    [System.ComponentModel.Description("The sensor to compensate.")]
    public Sensor Sensor
    {
      get
      {
        return this.sensor;
      }
      set
      {
        this.sensor = value;
      }
    }

    TU16 period;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The period to compensate.</para>
    /// </summary>
    [System.ComponentModel.Description("The period to compensate.")]
    public TU16 Period
    {
      get
      {
        return this.period;
      }
      set
      {
        this.period = value;
      }
    }

    TD64 compensation;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The compensation for the period.</para>
    /// </summary>
    [System.ComponentModel.Description("The compensation for the period.")]
    public TD64 Compensation
    {
      get
      {
        return this.compensation;
      }
      set
      {
        this.compensation = value;
      }
    }

    #region DeviceRequest<SetPeriodCompensator_Request> Members

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 10; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "SetPeriodCompensator"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this request to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The wire order is axis, sensor, period (TU16), then compensation (TD64).
        // ParseBinaryStream relies on this same order.
        CalrivoSerializeRoot.WriteEnum<Axis>(this.axis, writer);
        CalrivoSerializeRoot.WriteEnum<Sensor>(this.sensor, writer);
        this.period.ToBinaryStream(writer);
        this.compensation.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        this.axis = (Axis)CalrivoSerializeRoot.ReadEnum<Axis>(reader);
        this.sensor = (Sensor)CalrivoSerializeRoot.ReadEnum<Sensor>(reader);
        // The period is read before the compensation, matching the write order. Swapping them
        // would read the TU16 from the first bytes of the TD64.
        Globals.UnPack(reader, out this.period);
        Globals.UnPack(reader, out this.compensation);
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
    #endregion
  }

  [Response()]
  public class SetPeriodCompensator_Response : DeviceResponse<SetPeriodCompensator_Response>
  {
    /// <summary>
    /// Matches SetPeriodCompensator_Request.Id. The response body is empty.
    /// </summary>
    public const Byte Id = 10;

    /// <summary>
    /// Constructor
    /// </summary>
    public SetPeriodCompensator_Response() : base()
    {
    }

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 10; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "SetPeriodCompensator"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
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

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read from the stream, so this response always parses successfully.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }

  [Request()]
  public class ServoStart_Request : DeviceRequest<ServoStart_Request>
  {
    /// <summary>
    /// Id 11 is shared with ServoStart_Response. The request carries no fields, so its body is
    /// empty.
    /// </summary>
    public const Byte Id = 11;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ServoStart_Request()
      : base()
    {
    }

    #region DeviceRequest<ServoStart_Request> Members

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 11; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "ServoStart"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this request to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // Nothing is written: the function id alone tells the device what to do.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // With no fields to read, parsing always reports success.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
    #endregion
  }

  [Response()]
  public class ServoStart_Response : DeviceResponse<ServoStart_Response>
  {
    /// <summary>
    /// Matches ServoStart_Request.Id. Both directions of this exchange carry empty bodies.
    /// </summary>
    public const Byte Id = 11;

    /// <summary>
    /// Constructor
    /// </summary>
    public ServoStart_Response() : base()
    {
    }

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 11; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "ServoStart"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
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

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read from the stream, so this response always parses successfully.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }

  [Request()]
  public class ServoStop_Request : DeviceRequest<ServoStop_Request>
  {
    /// <summary>
    /// Id 12 is shared with ServoStop_Response. Like ServoStart, the request has no payload.
    /// </summary>
    public const Byte Id = 12;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ServoStop_Request()
      : base()
    {
    }

    #region DeviceRequest<ServoStop_Request> Members

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 12; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "ServoStop"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this request to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // Nothing is written, because the request carries no parameters.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // With no fields to read, parsing always reports success.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
    #endregion
  }

  [Response()]
  public class ServoStop_Response : DeviceResponse<ServoStop_Response>
  {
    /// <summary>
    /// Matches ServoStop_Request.Id. The response body is empty.
    /// </summary>
    public const Byte Id = 12;

    /// <summary>
    /// Constructor
    /// </summary>
    public ServoStop_Response() : base()
    {
    }

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 12; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "ServoStop"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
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

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read from the stream, so this response always parses successfully.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }

  [Request()]
  public class ServoPosition_Request : DeviceRequest<ServoPosition_Request>
  {
    /// <summary>
    /// Id 13 is shared with ServoPosition_Response.
    /// </summary>
    public const Byte Id = 13;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ServoPosition_Request()
      : base()
    {
      // Defaults to the az axis with a freshly constructed position, so a default request can be
      // serialized.
      this.axis = TallevikTest.Axis.az;
      this.position = new TD64();
    }

    /// <summary>
    /// Instantiate an <see cref="ServoPosition_Request"/> instance and initialize it.
    /// </summary>
    /// <param name="axis">The initial value of the <see cref="Axis"/> property.</param>
    /// <param name="position">The initial value of the <see cref="Position"/> property.</param>
    public ServoPosition_Request(Axis axis, TD64 position)
    {
      // The axis and the position are stored as given, with no range check.
      this.axis = axis;
      this.position = position;
    }

    Axis axis;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The axis to position.</para>
    /// </summary>
    [System.ComponentModel.Description("The axis to position.")]
    public Axis Axis
    {
      get
      {
        return this.axis;
      }
      set
      {
        this.axis = value;
      }
    }

    TD64 position;

    /// <summary>
    /// Gets/sets the value of the property.
    /// <para>The desired position.</para>
    /// </summary>
    [System.ComponentModel.Description("The desired position.")]
    public TD64 Position
    {
      get
      {
        return this.position;
      }
      set
      {
        this.position = value;
      }
    }

    #region DeviceRequest<ServoPosition_Request> Members

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 13; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "ServoPosition"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this request to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The axis is written before the position. ServoPosition_Request carries no sensor field,
        // unlike the compensator requests.
        CalrivoSerializeRoot.WriteEnum<Axis>(this.axis, writer);
        this.position.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // The order mirrors ToBinaryStream: the axis enum first, then the TD64 position.
        this.axis = (Axis)CalrivoSerializeRoot.ReadEnum<Axis>(reader);
        Globals.UnPack(reader, out this.position);
        // Parsed is marked as passed only once both the axis and the position have been read.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
    #endregion
  }

  [Response()]
  public class ServoPosition_Response : DeviceResponse<ServoPosition_Response>
  {
    /// <summary>
    /// Matches ServoPosition_Request.Id. The response body is empty.
    /// </summary>
    public const Byte Id = 13;

    /// <summary>
    /// Constructor
    /// </summary>
    public ServoPosition_Response() : base()
    {
    }

    [DefaultValue(false)] public override Boolean IsInternal { get { return false; } }

    /// <summary>Unique ID of the function</summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return 13; } }

    /// <summary>Name of the function</summary>
    [Browsable(false)]
    public override String Func_Name { get { return "ServoPosition"; } }

    /// <summary>Unique ID of the instance to which this function belongs</summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 43; } }

    [Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

    /// <summary>
    /// Performs serialization of this response to the specified <see cref="BinaryWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="BinaryWriter"/> to serialize data to.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="writer"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown if the serialization fails due to wrongly propagated arguments.
    /// </exception>
    /// <exception cref="IOException">Thrown if an operation fails against the <paramref name="writer"/>.</exception>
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

    /// <summary>
    /// Performs deserialization of the response header.
    /// </summary>
    /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
    /// <param name="count">The number of bytes read in the previous read operation.</param>
    /// <exception cref="Exception">Thrown if parsing process fails due to malformatted protocol data.</exception>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read from the stream, so this response always parses successfully.
        this.Parsed = ParsedStatus.ParsePassed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.ParseFailed;
        throw;
      }
    }
  }
}
