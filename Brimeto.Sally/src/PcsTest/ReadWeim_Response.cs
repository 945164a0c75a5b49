/*
 * Represents the ReadWeim reply, function id 0x13 on interface 0x0F. It holds a long fixed
 * sequence of sine/cosine channel values, timestamps, a peak array, current and voltage readings,
 * and status and sum fields, ending with a SensorRow. Each field gets a default value from the
 * parameterless constructor or a caller's value from the full constructor, and a property exposes
 * it. ToBinaryStream and ParseBinaryStream walk the 35 fields in one and the same order, which is
 * the whole wire layout. Any field added, removed or moved must change in the field list, the
 * constructors and both stream methods together.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Protocols;
using Brimeto.Types.Devices;

using Brimeto.Sally.AngleTest;

namespace Brimeto.Sally.PcsTest
{
    [Response]
    public class ReadWeim_Response : DeviceResponse<ReadWeim_Response>
    {
        #region Members

        /// <summary>
        /// Returned by Func_Id. The ArcTan messages use 0x18 and GetTemperature uses 0x1C on the
        /// same interface, so this id differs from both.
        /// </summary>
        public const byte Id = 0x13;
        
        /// <summary>
        /// Four sin/cos pairs, H1, H2, V1 and V2, each sin directly followed by its cos on the
        /// wire; these eight signed values open the message.
        /// </summary>
        private TS32 sinH1;
        private TS32 cosH1;
        private TS32 sinH2;
        private TS32 cosH2;
        private TS32 sinV1;
        private TS32 cosV1;
        private TS32 sinV2;
        private TS32 cosV2;
        /// <summary>
        /// Written right after cosV2 and before the two TU16 fields sensor and row.
        /// </summary>
        private TU32 ledTimeStamp;
        private TU16 sensor;
        private TU16 row;
        /// <summary>
        /// The one collection among the fields. It is serialized by its own ToBinaryStream and
        /// replaced by UnPack when parsing, so the bytes it takes depend on TArray's format rather
        /// than on this class.
        /// </summary>
        private TArray<PeakFromFpga> peakArray;
        private TS32 accData1;
        private TS32 accData2;
        /// <summary>
        /// Twelve readings in three groups, R, S and T. Each group is ordered current vertical,
        /// current horizontal, voltage vertical, voltage horizontal. The Description attributes
        /// give them addresses 44 to 55 in that order, and both stream methods keep it.
        /// </summary>
        private TU16 currentVertR;
        private TU16 currentHorR;
        private TU16 voltageVertR;
        private TU16 voltageHorR;
        private TU16 currentVertS;
        private TU16 currentHorS;
        private TU16 voltageVertS;
        private TU16 voltageHorS;
        private TU16 currentVertT;
        private TU16 currentHorT;
        private TU16 voltageVertT;
        private TU16 voltageHorT;
        /// <summary>
        /// Carried as a plain TU16; nothing in this class computes it or compares it against the
        /// other fields.
        /// </summary>
        private TU16 checkSum;
        /// <summary>
        /// Read and written like any other field, so removing it would shift status and every later
        /// field by the size of a TU16.
        /// </summary>
        private TU16 notUsed57;
        private TU32 status;
        /// <summary>
        /// Signed sums, sin before cos, followed by iqrCount; no code here derives them from the
        /// per-channel values above.
        /// </summary>
        private TS32 sinSum;
        private TS32 cosSum;
        private TU16 iqrCount;
        /// <summary>
        /// On the wire this sits between iqrCount and syncCaptureTime; its property carries the
        /// long Description.
        /// </summary>
        private TU16 notUsed65;
        private TU32 syncCaptureTime;
        /// <summary>
        /// Last item of the message. Like peakArray, it serializes itself through its own
        /// ToBinaryStream rather than through the DeviceValueType cast used for the scalar fields.
        /// </summary>
        private SensorRow line;
        #endregion

        #region Constructores

        /// <summary>
        /// Gives every field, including the peak array and the sensor row, its own default
        /// instance, so each property returns a value before any parsing has happened.
        /// </summary>
        public ReadWeim_Response()
            : base()
        {
            this.sinH1 = new TS32();
            this.cosH1 = new TS32();
            this.sinH2 = new TS32();
            this.cosH2 = new TS32();
            this.sinV1 = new TS32();
            this.cosV1 = new TS32();
            this.sinV2 = new TS32();
            this.cosV2 = new TS32();
            this.ledTimeStamp = new TU32();
            this.sensor = new TU16();
            this.row = new TU16();
            this.peakArray = new TArray<PeakFromFpga>();
            this.accData1 = new TS32();
            this.accData2 = new TS32();
            this.currentVertR = new TU16();
            this.currentHorR = new TU16();
            this.voltageVertR = new TU16();
            this.voltageHorR = new TU16();
            this.currentVertS = new TU16();
            this.currentHorS = new TU16();
            this.voltageVertS = new TU16();
            this.voltageHorS = new TU16();
            this.currentVertT = new TU16();
            this.currentHorT = new TU16();
            this.voltageVertT = new TU16();
            this.voltageHorT = new TU16();
            this.checkSum = new TU16();
            this.notUsed57 = new TU16();
            this.status = new TU32();
            this.sinSum = new TS32();
            this.cosSum = new TS32();
            this.iqrCount = new TU16();
            this.notUsed65 = new TU16();
            this.syncCaptureTime = new TU32();
            this.line = new SensorRow();
        }

        #region For Internal usage - not for script-languages

        /// <summary>
        /// Takes all 35 values in wire order and stores each one directly into its field, with no
        /// checks.
        /// </summary>
        public ReadWeim_Response(TS32 sinH1,TS32 cosH1,TS32 sinH2,TS32 cosH2,TS32 sinV1,TS32 cosV1,TS32 sinV2,TS32 cosV2,TU32 ledTimeStamp,TU16 sensor,TU16 row,TArray<PeakFromFpga> peakArray,TS32 accData1,TS32 accData2,TU16 currentVertR,TU16 currentHorR,TU16 voltageVertR,TU16 voltageHorR,TU16 currentVertS,TU16 currentHorS,TU16 voltageVertS,TU16 voltageHorS,TU16 currentVertT,TU16 currentHorT,TU16 voltageVertT,TU16 voltageHorT,TU16 checkSum,TU16 notUsed57,TU32 status,TS32 sinSum,TS32 cosSum,TU16 iqrCount,TU16 notUsed65,TU32 syncCaptureTime,SensorRow line)
            : base()
        {
            this.sinH1 = sinH1;
            this.cosH1 = cosH1;
            this.sinH2 = sinH2;
            this.cosH2 = cosH2;
            this.sinV1 = sinV1;
            this.cosV1 = cosV1;
            this.sinV2 = sinV2;
            this.cosV2 = cosV2;
            this.ledTimeStamp = ledTimeStamp;
            this.sensor = sensor;
            this.row = row;
            this.peakArray = peakArray;
            this.accData1 = accData1;
            this.accData2 = accData2;
            this.currentVertR = currentVertR;
            this.currentHorR = currentHorR;
            this.voltageVertR = voltageVertR;
            this.voltageHorR = voltageHorR;
            this.currentVertS = currentVertS;
            this.currentHorS = currentHorS;
            this.voltageVertS = voltageVertS;
            this.voltageHorS = voltageHorS;
            this.currentVertT = currentVertT;
            this.currentHorT = currentHorT;
            this.voltageVertT = voltageVertT;
            this.voltageHorT = voltageHorT;
            this.checkSum = checkSum;
            this.notUsed57 = notUsed57;
            this.status = status;
            this.sinSum = sinSum;
            this.cosSum = cosSum;
            this.iqrCount = iqrCount;
            this.notUsed65 = notUsed65;
            this.syncCaptureTime = syncCaptureTime;
            this.line = line;
        }

        #endregion

        #endregion

        #region Public Properties
        #region Parameter data

        [Description("")]
        public TS32 SinH1 { get { return this.sinH1; } set { this.sinH1 = value; } }

        [Description("")]
        public TS32 CosH1 { get { return this.cosH1; } set { this.cosH1 = value; } }

        [Description("")]
        public TS32 SinH2 { get { return this.sinH2; } set { this.sinH2 = value; } }

        [Description("")]
        public TS32 CosH2 { get { return this.cosH2; } set { this.cosH2 = value; } }

        [Description("")]
        public TS32 SinV1 { get { return this.sinV1; } set { this.sinV1 = value; } }

        [Description("")]
        public TS32 CosV1 { get { return this.cosV1; } set { this.cosV1 = value; } }

        [Description("")]
        public TS32 SinV2 { get { return this.sinV2; } set { this.sinV2 = value; } }

        [Description("")]
        public TS32 CosV2 { get { return this.cosV2; } set { this.cosV2 = value; } }

        [Description("")]
        public TU32 LedTimeStamp { get { return this.ledTimeStamp; } set { this.ledTimeStamp = value; } }

        [Description("")]
        public TU16 Sensor { get { return this.sensor; } set { this.sensor = value; } }

        [Description("")]
        public TU16 Row { get { return this.row; } set { this.row = value; } }

        /// <summary>
        /// Exposes the peak array as a plain PeakFromFpga[] through TArray's explicit conversions
        /// in both directions. The setter replaces the field with the converted value, so an array
        /// assigned here is the source of what ToBinaryStream later writes.
        /// </summary>
        [Description("")]
        public PeakFromFpga[] PeakArray { get { return (PeakFromFpga[])this.peakArray; } set { this.peakArray = (TArray<PeakFromFpga>)value; } }

        [Description("")]
        public TS32 AccData1 { get { return this.accData1; } set { this.accData1 = value; } }

        [Description("")]
        public TS32 AccData2 { get { return this.accData2; } set { this.accData2 = value; } }

        [Description("Addresse 44 in weim-data.")]
        public TU16 CurrentVertR { get { return this.currentVertR; } set { this.currentVertR = value; } }

        [Description("Addresse 45 in weim-data.")]
        public TU16 CurrentHorR { get { return this.currentHorR; } set { this.currentHorR = value; } }

        [Description("Addresse 46 in weim-data.")]
        public TU16 VoltageVertR { get { return this.voltageVertR; } set { this.voltageVertR = value; } }

        [Description("Addresse 47 in weim-data.")]
        public TU16 VoltageHorR { get { return this.voltageHorR; } set { this.voltageHorR = value; } }

        [Description("Addresse 48 in weim-data.")]
        public TU16 CurrentVertS { get { return this.currentVertS; } set { this.currentVertS = value; } }

        [Description("Addresse 49 in weim-data.")]
        public TU16 CurrentHorS { get { return this.currentHorS; } set { this.currentHorS = value; } }

        [Description("Addresse 50 in weim-data.")]
        public TU16 VoltageVertS { get { return this.voltageVertS; } set { this.voltageVertS = value; } }

        [Description("Addresse 51 in weim-data.")]
        public TU16 VoltageHorS { get { return this.voltageHorS; } set { this.voltageHorS = value; } }

        [Description("Addresse 52 in weim-data.")]
        public TU16 CurrentVertT { get { return this.currentVertT; } set { this.currentVertT = value; } }

        [Description("Addresse 53 in weim-data.")]
        public TU16 CurrentHorT { get { return this.currentHorT; } set { this.currentHorT = value; } }

        [Description("Addresse 54 in weim-data.")]
        public TU16 VoltageVertT { get { return this.voltageVertT; } set { this.voltageVertT = value; } }

        [Description("Addresse 55 in weim-data.")]
        public TU16 VoltageHorT { get { return this.voltageHorT; } set { this.voltageHorT = value; } }

        [Description("")]
        public TU16 CheckSum { get { return this.checkSum; } set { this.checkSum = value; } }

        [Description("")]
        public TU16 NotUsed57 { get { return this.notUsed57; } set { this.notUsed57 = value; } }

        [Description("")]
        public TU32 Status { get { return this.status; } set { this.status = value; } }

        [Description("")]
        public TS32 SinSum { get { return this.sinSum; } set { this.sinSum = value; } }

        [Description("")]
        public TS32 CosSum { get { return this.cosSum; } set { this.cosSum = value; } }

        [Description("")]
        public TU16 IqrCount { get { return this.iqrCount; } set { this.iqrCount = value; } }

        [Description("Its value is set to zero at the beginning of the FPGA 500 µs cycle and stored last of all cells, when the interrupt to the CPU is asserted. I.e, it can be used to check if the memory is read while the FPGA is still writing to it. Check_time is stored with the FPGA internal timestamp (only the 16 LSBs).")]
        public TU16 NotUsed65 { get { return this.notUsed65; } set { this.notUsed65 = value; } }

        [Description("")]
        public TU32 SyncCaptureTime { get { return this.syncCaptureTime; } set { this.syncCaptureTime = value; } }

        [Description("")]
        public SensorRow Line { get { return this.line; } set { this.line = value; } }

        #endregion
        #region Protocol Methods
        
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Func_Id returns the Id constant above, so that constant is the one place that sets this
        /// message's function id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return ReadWeim_Response.Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "ReadWeim"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x0F; } }

        /// <summary>
        /// Returns zero, the same value as the ArcTan and GetTemperature messages.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        #endregion
        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the fields in declaration order. The scalar fields go through a cast to
        /// DeviceValueType, while peakArray and line call their own ToBinaryStream. Any exception
        /// reaches the caller unchanged, and the writer keeps whatever fields were written before
        /// the failure.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)this.sinH1).ToBinaryStream(writer);
                ((DeviceValueType)this.cosH1).ToBinaryStream(writer);
                ((DeviceValueType)this.sinH2).ToBinaryStream(writer);
                ((DeviceValueType)this.cosH2).ToBinaryStream(writer);
                ((DeviceValueType)this.sinV1).ToBinaryStream(writer);
                ((DeviceValueType)this.cosV1).ToBinaryStream(writer);
                ((DeviceValueType)this.sinV2).ToBinaryStream(writer);
                ((DeviceValueType)this.cosV2).ToBinaryStream(writer);
                ((DeviceValueType)this.ledTimeStamp).ToBinaryStream(writer);
                ((DeviceValueType)this.sensor).ToBinaryStream(writer);
                ((DeviceValueType)this.row).ToBinaryStream(writer);
                // Sits between row and accData1, so every field after it starts at an offset that
                // depends on how much the peak array wrote.
                this.peakArray.ToBinaryStream(writer);
                ((DeviceValueType)this.accData1).ToBinaryStream(writer);
                ((DeviceValueType)this.accData2).ToBinaryStream(writer);
                ((DeviceValueType)this.currentVertR).ToBinaryStream(writer);
                ((DeviceValueType)this.currentHorR).ToBinaryStream(writer);
                ((DeviceValueType)this.voltageVertR).ToBinaryStream(writer);
                ((DeviceValueType)this.voltageHorR).ToBinaryStream(writer);
                ((DeviceValueType)this.currentVertS).ToBinaryStream(writer);
                ((DeviceValueType)this.currentHorS).ToBinaryStream(writer);
                ((DeviceValueType)this.voltageVertS).ToBinaryStream(writer);
                ((DeviceValueType)this.voltageHorS).ToBinaryStream(writer);
                ((DeviceValueType)this.currentVertT).ToBinaryStream(writer);
                ((DeviceValueType)this.currentHorT).ToBinaryStream(writer);
                ((DeviceValueType)this.voltageVertT).ToBinaryStream(writer);
                ((DeviceValueType)this.voltageHorT).ToBinaryStream(writer);
                ((DeviceValueType)this.checkSum).ToBinaryStream(writer);
                ((DeviceValueType)this.notUsed57).ToBinaryStream(writer);
                ((DeviceValueType)this.status).ToBinaryStream(writer);
                ((DeviceValueType)this.sinSum).ToBinaryStream(writer);
                ((DeviceValueType)this.cosSum).ToBinaryStream(writer);
                ((DeviceValueType)this.iqrCount).ToBinaryStream(writer);
                ((DeviceValueType)this.notUsed65).ToBinaryStream(writer);
                ((DeviceValueType)this.syncCaptureTime).ToBinaryStream(writer);
                // The SensorRow closes the message; nothing is written after it.
                this.line.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads back what ToBinaryStream writes, in the same order. count is not consulted, so the
        /// read length depends only on the UnPack overload for each field type, including the one
        /// for TArray&lt;PeakFromFpga&gt;.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack overwrites its field through the out argument as it is read, so
                // earlier values are replaced one at a time rather than all at once.
                Globals.UnPack(reader, out sinH1);
                Globals.UnPack(reader, out cosH1);
                Globals.UnPack(reader, out sinH2);
                Globals.UnPack(reader, out cosH2);
                Globals.UnPack(reader, out sinV1);
                Globals.UnPack(reader, out cosV1);
                Globals.UnPack(reader, out sinV2);
                Globals.UnPack(reader, out cosV2);
                Globals.UnPack(reader, out ledTimeStamp);
                Globals.UnPack(reader, out sensor);
                Globals.UnPack(reader, out row);
                // Reading is positional: if the peak array consumes a different number of bytes
                // than was written, every later field up to line is read from the wrong position.
                Globals.UnPack(reader, out peakArray);
                Globals.UnPack(reader, out accData1);
                Globals.UnPack(reader, out accData2);
                // The readings start here, in the address order 44 to 55 shown in the property
                // descriptions.
                Globals.UnPack(reader, out currentVertR);
                Globals.UnPack(reader, out currentHorR);
                Globals.UnPack(reader, out voltageVertR);
                Globals.UnPack(reader, out voltageHorR);
                Globals.UnPack(reader, out currentVertS);
                Globals.UnPack(reader, out currentHorS);
                Globals.UnPack(reader, out voltageVertS);
                Globals.UnPack(reader, out voltageHorS);
                Globals.UnPack(reader, out currentVertT);
                Globals.UnPack(reader, out currentHorT);
                Globals.UnPack(reader, out voltageVertT);
                Globals.UnPack(reader, out voltageHorT);
                Globals.UnPack(reader, out checkSum);
                Globals.UnPack(reader, out notUsed57);
                Globals.UnPack(reader, out status);
                Globals.UnPack(reader, out sinSum);
                Globals.UnPack(reader, out cosSum);
                Globals.UnPack(reader, out iqrCount);
                Globals.UnPack(reader, out notUsed65);
                Globals.UnPack(reader, out syncCaptureTime);
                // Read last, matching its place at the end of ToBinaryStream.
                Globals.UnPack(reader, out line);
                // Reached only when all 35 UnPack calls have returned, so Parsing_OK means every
                // field holds data from this stream.
                Parsed = ParsedStatus.Parsing_OK;
            }
            catch (Exception)
            {
                // Marks the object as failed before rethrowing. Fields read before the failing
                // call keep their new values, so the object may mix new and earlier data.
                Parsed = ParsedStatus.Parsing_Error;
                throw;
            }
        }
        
        #endregion
    }
}
