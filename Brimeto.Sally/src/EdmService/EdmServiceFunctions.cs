#pragma warning disable 108
namespace Brimeto.Sally.EdmService
{
    using System;
    using System.Linq;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.IO;
    using System.ComponentModel;
    
    /// <summary>
    /// Event whose whole payload is one SrxPowerState value. It has the same Id, 4, as
    /// SrxPowerStateSet_Request further down, and it writes the enum with the same WriteEnum call,
    /// so the two encode a power state identically.
    /// </summary>
    [DeviceEvent]
    public class SrxPowerStateReached_Event : Brimeto.Types.Devices.DeviceEventFromServer<SrxPowerStateReached_Event>
    {
        /// <summary>
        /// Id repeats the literal that Func_Id returns. They are two separate constants, so
        /// changing one without the other leaves the class reporting two different ids.
        /// </summary>
        public const byte Id = 4;
        private SrxPowerState state;
        
        /// <summary>
        /// The parameterless constructor starts the state at Off. An event that is created empty
        /// and then parsed has this value overwritten, while one that is sent without setting State
        /// reports Off.
        /// </summary>
        public SrxPowerStateReached_Event()
        {
            this.state = SrxPowerState.Off;
        }
        
        /// <summary>
        /// Stores the given value as it is. No range check is made here, so a value cast from an
        /// integer outside the enum's named members is kept and later written as it is.
        /// </summary>
        public SrxPowerStateReached_Event(SrxPowerState state)
        {
            this.state = state;
        }
        
        /// <summary>
        ///The power state now reached on SRX board.
        /// </summary>
        [Description("The power state now reached on SRX board.")]
        public SrxPowerState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the identity properties (function id, name, interface id) from
        /// property grids, so only the payload properties with their Description text show up
        /// there.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 4;
            }
        }
        /// <summary>
        /// DefaultValue(false) matches what the getter always returns, so designer tools that
        /// compare against the default treat the value as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SrxPowerStateReached";
            }
        }
        /// <summary>
        /// Every class in this file returns 44 here, while Func_Id differs from class to class.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        /// <summary>
        /// Serializes the single state field. The catch block rethrows with a bare throw, which
        /// keeps the original exception and its stack trace for the caller.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<SrxPowerState>(state, writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Rebuilds the payload from the reader by reading one enum value, and the result is cast
        /// back to SrxPowerState before it is stored.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.state = ((SrxPowerState)(CalrivoSerializeRoot.ReadEnum<SrxPowerState>(reader)));
                // Parsed becomes Ok only after the read and the assignment have both completed.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                // If ReadEnum throws, the assignment above never runs, so state keeps its previous
                // value. Parsed is marked ParseFailed before the exception is passed on, so a
                // caller that catches it can still see the failed status on the object.
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Event carrying one RfePowerState value with Id 6. It is laid out exactly like
    /// SrxPowerStateReached_Event apart from the enum type and the id.
    /// </summary>
    [DeviceEvent]
    public class RfePowerStateReached_Event : Brimeto.Types.Devices.DeviceEventFromServer<RfePowerStateReached_Event>
    {
        public const byte Id = 6;
        private RfePowerState state;
        
        public RfePowerStateReached_Event()
        {
            // Unlike the SRX event, the parameterless constructor starts this state at Invalid, so
            // an RFE event that is sent without setting State reports Invalid rather than an off
            // state.
            this.state = RfePowerState.Invalid;
        }
        
        /// <summary>
        /// Takes the state as given, with no validation, just as the SRX event does.
        /// </summary>
        public RfePowerStateReached_Event(RfePowerState state)
        {
            this.state = state;
        }
        
        /// <summary>
        ///The power state now reached on RFE board.
        /// </summary>
        [Description("The power state now reached on RFE board.")]
        public RfePowerState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 6;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RfePowerStateReached";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum is written through the generic WriteEnum, so the wire encoding follows
                // whatever that helper does for RfePowerState.
                CalrivoSerializeRoot.WriteEnum<RfePowerState>(state, writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the enum back with the matching ReadEnum call. This must stay paired with
                // the WriteEnum call above, or a written event would not parse back into the same
                // value.
                this.state = ((RfePowerState)(CalrivoSerializeRoot.ReadEnum<RfePowerState>(reader)));
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                // On a failed read, state keeps its previous value, and the status is marked
                // failed before the exception is rethrown.
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Event carrying one FatPowerState value with Id 8. The set of events in this file uses ids 1
    /// to 6, 8 and 10.
    /// </summary>
    [DeviceEvent]
    public class FatPowerStateReached_Event : Brimeto.Types.Devices.DeviceEventFromServer<FatPowerStateReached_Event>
    {
        public const byte Id = 8;
        private FatPowerState state;
        
        public FatPowerStateReached_Event()
        {
            // Casting the literal 0 yields the enum's zero value whether or not FatPowerState
            // gives that value a name. A freshly built FAT event therefore serializes as zero.
            this.state = ((FatPowerState)(0));
        }
        
        public FatPowerStateReached_Event(FatPowerState state)
        {
            this.state = state;
        }
        
        /// <summary>
        ///The power state now reached on FAT board.
        /// </summary>
        [Description("The power state now reached on FAT board.")]
        public FatPowerState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 8;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "FatPowerStateReached";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Same single-enum layout as the SRX and RFE events, differing only in the enum
                // type.
                CalrivoSerializeRoot.WriteEnum<FatPowerState>(state, writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads exactly one enum value. Any further bytes for this message are not
                // consumed here.
                this.state = ((FatPowerState)(CalrivoSerializeRoot.ReadEnum<FatPowerState>(reader)));
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Event with Id 10 whose payload is an averaging factor followed by an array of SampleData
    /// entries. Both are Brimeto.Types wrappers that serialize themselves.
    /// </summary>
    [DeviceEvent]
    public class SampleData_Event : Brimeto.Types.Devices.DeviceEventFromServer<SampleData_Event>
    {
        public const byte Id = 10;
        private Brimeto.Types.TU32 averageFactor;
        private Brimeto.Types.TArray<SampleData> sample;
        
        public SampleData_Event()
        {
            // Both fields get fresh instances so that ToBinaryStream on a newly constructed event
            // has objects to call into. A null field would raise a NullReferenceException there.
            this.averageFactor = new Brimeto.Types.TU32();
            this.sample = new Brimeto.Types.TArray<SampleData>();
        }
        
        /// <summary>
        /// Stores the references that are passed in, without copying them and without checking for
        /// null. A null argument is only noticed when ToBinaryStream later dereferences it.
        /// </summary>
        public SampleData_Event(Brimeto.Types.TU32 averageFactor, Brimeto.Types.TArray<SampleData> sample)
        {
            this.averageFactor = averageFactor;
            this.sample = sample;
        }
        
        /// <summary>
        ///How many laser shots that are averaged together for every sample index.
        /// </summary>
        [Description("How many laser shots that are averaged together for every sample index.")]
        public Brimeto.Types.TU32 AverageFactor
        {
            get
            {
                return averageFactor;
            }
            set
            {
                averageFactor = value;
            }
        }
        
        /// <summary>
        ///An array with samples. Every sample value is an average of values from the number of laser shots given by AverageFactor.
        /// </summary>
        [Description("An array with samples. Every sample value is an average of values from the number of laser shots given by AverageFactor.")]
        public SampleData[] Sample
        {
            get
            {
                // The getter converts the stored TArray to a plain SampleData array through the
                // conversion that TArray provides, and the setter converts a plain array back the
                // same way.
                return (SampleData[])sample;
            }
            set
            {
                sample = (TArray<SampleData>)value;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 10;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SampleData";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The factor is written before the array. ParseBinaryStream reads them in this
                // same order, so swapping these two lines without also swapping the reads would
                // misalign every field on the receiving side.
                averageFactor.ToBinaryStream(writer);
                sample.ToBinaryStream(writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The UnPack overload is chosen by the declared type of the field. Its out
                // parameter replaces the field with a newly unpacked value rather than filling in
                // the existing instance.
                Globals.UnPack(reader, out this.averageFactor);
                // If this second read throws, averageFactor already holds the new value while
                // sample keeps the old one. The object is then left part-updated, and Parsed is
                // set to ParseFailed.
                Globals.UnPack(reader, out this.sample);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Event with Id 1 whose payload is a single array of SampleTimeStamped entries, with no
    /// separate count or factor field beside it.
    /// </summary>
    [DeviceEvent]
    public class SampleDataTimeShifted_Event : Brimeto.Types.Devices.DeviceEventFromServer<SampleDataTimeShifted_Event>
    {
        public const byte Id = 1;
        private Brimeto.Types.TArray<SampleTimeStamped> samples;
        
        public SampleDataTimeShifted_Event()
        {
            // Starts with an empty array wrapper so that serializing an untouched event writes an
            // empty array rather than failing on null.
            this.samples = new Brimeto.Types.TArray<SampleTimeStamped>();
        }
        
        public SampleDataTimeShifted_Event(Brimeto.Types.TArray<SampleTimeStamped> samples)
        {
            this.samples = samples;
        }
        
        /// <summary>
        ///Result of collected samples from request SamplesTimeShifted
        /// </summary>
        [Description("Result of collected samples from request SamplesTimeShifted")]
        public SampleTimeStamped[] Samples
        {
            get
            {
                // Converts between the TArray wrapper and a plain array in both directions, as the
                // Sample property of SampleData_Event does.
                return (SampleTimeStamped[])samples;
            }
            set
            {
                samples = (TArray<SampleTimeStamped>)value;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SampleDataTimeShifted";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array wrapper writes its own contents, so the event adds no header of its
                // own around it.
                samples.ToBinaryStream(writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the array through the UnPack overload for TArray of SampleTimeStamped and
                // replaces the field with the result.
                Globals.UnPack(reader, out this.samples);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                // On failure the field keeps its previous array, because the out assignment
                // happens only when UnPack returns normally.
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Event with Id 2 whose payload is one TD64 value; RefCgSingleShoots_Event carries an array of
    /// the same type.
    /// </summary>
    [DeviceEvent]
    public class RefCgAveraged_Event : Brimeto.Types.Devices.DeviceEventFromServer<RefCgAveraged_Event>
    {
        public const byte Id = 2;
        private Brimeto.Types.TD64 refCg;
        
        public RefCgAveraged_Event()
        {
            // A fresh TD64 is created so that serializing a default event writes that type's
            // initial value instead of failing on null.
            this.refCg = new Brimeto.Types.TD64();
        }
        
        public RefCgAveraged_Event(Brimeto.Types.TD64 refCg)
        {
            this.refCg = refCg;
        }
        
        /// <summary>
        ///Time in ps from first ADC sample in a cycle to center of gravity of reference pulse.
        /// </summary>
        [Description("Time in ps from first ADC sample in a cycle to center of gravity of reference pulse.")]
        public Brimeto.Types.TD64 RefCg
        {
            get
            {
                return refCg;
            }
            set
            {
                refCg = value;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 2;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RefCgAveraged";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the single value, which is all of this event's payload.
                refCg.ToBinaryStream(writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The UnPack overload for TD64 is chosen here; it is a different overload from the
                // one used for the TD64 array in RefCgSingleShoots_Event.
                Globals.UnPack(reader, out this.refCg);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Event with Id 3 whose payload is one array of TD64 values, one entry per value reported.
    /// </summary>
    [DeviceEvent]
    public class RefCgSingleShoots_Event : Brimeto.Types.Devices.DeviceEventFromServer<RefCgSingleShoots_Event>
    {
        public const byte Id = 3;
        private Brimeto.Types.TArray<Brimeto.Types.TD64> refCg;
        
        public RefCgSingleShoots_Event()
        {
            // Starts with an empty array wrapper, so a default event serializes as an empty array.
            this.refCg = new Brimeto.Types.TArray<Brimeto.Types.TD64>();
        }
        
        public RefCgSingleShoots_Event(Brimeto.Types.TArray<Brimeto.Types.TD64> refCg)
        {
            this.refCg = refCg;
        }
        
        /// <summary>
        ///Time in ps from first ADC sample in a cycle to center of gravity of reference pulse.
        ///Measurements is delivers as an array with CG values from single laser shoots.
        ///OBS, if data is averaged in Dafne FPGA will every data in array be averaged accordingly.
        /// </summary>
        [Description(@"Time in ps from first ADC sample in a cycle to center of gravity of reference pulse.
Measurements is delivers as an array with CG values from single laser shoots.
OBS, if data is averaged in Dafne FPGA will every data in array be averaged accordingly.")]
        public Brimeto.Types.TD64[] RefCg
        {
            get
            {
                // The property exposes a plain TD64 array and converts to and from the stored
                // TArray on each get and set.
                return (Brimeto.Types.TD64[])refCg;
            }
            set
            {
                refCg = (TArray<Brimeto.Types.TD64>)value;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 3;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RefCgSingleShoots";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the array is written. Its length and contents are encoded by TArray itself.
                refCg.ToBinaryStream(writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces the field with the unpacked array. On an exception the old array stays
                // in place and Parsed is set to ParseFailed.
                Globals.UnPack(reader, out this.refCg);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Event with Id 5 whose payload is three TU32 counters followed by an array of
    /// DafneTestPattern records, giving it the largest payload of any class in this file.
    /// </summary>
    [DeviceEvent]
    public class DafneTestPatternResult_Event : Brimeto.Types.Devices.DeviceEventFromServer<DafneTestPatternResult_Event>
    {
        public const byte Id = 5;
        private Brimeto.Types.TU32 finalResult;
        private Brimeto.Types.TU32 totPageReads;
        private Brimeto.Types.TU32 totErrorsOccured;
        private Brimeto.Types.TArray<DafneTestPattern> readDeviations;
        
        public DafneTestPatternResult_Event()
        {
            // Each counter and the array get their own fresh instance, so that ToBinaryStream can
            // run on a default-constructed event without meeting a null field.
            this.finalResult = new Brimeto.Types.TU32();
            this.totPageReads = new Brimeto.Types.TU32();
            this.totErrorsOccured = new Brimeto.Types.TU32();
            this.readDeviations = new Brimeto.Types.TArray<DafneTestPattern>();
        }
        
        /// <summary>
        /// Stores the four arguments in the same order in which they are later written. None of
        /// them is checked for null.
        /// </summary>
        public DafneTestPatternResult_Event(Brimeto.Types.TU32 finalResult, Brimeto.Types.TU32 totPageReads, Brimeto.Types.TU32 totErrorsOccured, Brimeto.Types.TArray<DafneTestPattern> readDeviations)
        {
            this.finalResult = finalResult;
            this.totPageReads = totPageReads;
            this.totErrorsOccured = totErrorsOccured;
            this.readDeviations = readDeviations;
        }
        
        /// <summary>
        ///If this number differ from 0 this is the last event and the test was aborted or ended.
        /// </summary>
        [Description(@"If this number differ from 0 this is the last event and the test was aborted or ended.")]
        public Brimeto.Types.TU32 FinalResult
        {
            get
            {
                return finalResult;
            }
            set
            {
                finalResult = value;
            }
        }
        
        /// <summary>
        ///Totally number of memory pages read from Dafne FPGA.
        /// </summary>
        [Description("Totally number of memory pages read from Dafne FPGA.")]
        public Brimeto.Types.TU32 TotPageReads
        {
            get
            {
                return totPageReads;
            }
            set
            {
                totPageReads = value;
            }
        }
        
        /// <summary>
        ///Totally number of errors occured during the test.
        /// </summary>
        [Description("Totally number of errors occured during the test.")]
        public Brimeto.Types.TU32 TotErrorsOccured
        {
            get
            {
                return totErrorsOccured;
            }
            set
            {
                totErrorsOccured = value;
            }
        }
        
        /// <summary>
        ///A list information of read errors occured since last event. If argument FinalResult differ from 0 this list list includes all errors
        ///occured during the test run.
        /// </summary>
        [Description(@"A list information of read errors occured since last event. If argument FinalResult differ from 0 this list list includes all errors
occured during the test run.")]
        public DafneTestPattern[] ReadDeviations
        {
            get
            {
                return (DafneTestPattern[])readDeviations;
            }
            set
            {
                readDeviations = (TArray<DafneTestPattern>)value;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 5;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "DafneTestPatternResult";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The wire order is finalResult, totPageReads, totErrorsOccured, readDeviations.
                // The four UnPack calls below follow the same order, and both lists must change
                // together.
                finalResult.ToBinaryStream(writer);
                totPageReads.ToBinaryStream(writer);
                totErrorsOccured.ToBinaryStream(writer);
                readDeviations.ToBinaryStream(writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Fields are read one after another into the live object. If, say, the third read
                // throws, finalResult and totPageReads already hold new values while
                // totErrorsOccured and readDeviations keep old ones.
                Globals.UnPack(reader, out this.finalResult);
                Globals.UnPack(reader, out this.totPageReads);
                Globals.UnPack(reader, out this.totErrorsOccured);
                Globals.UnPack(reader, out this.readDeviations);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                // The status is marked failed before rethrowing, which is the only sign on the
                // object that its fields may be a mix of old and new values.
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// This request returns the position for grey wedge when it is totally closed.
    /// Can also be refered to as maximum number of degree the grey wedge can turn against more damping.
    /// Trying to position the grey wedge to a higher number in manual mode will result in an argument error.
    /// Max open, less damping, is the position zero.
    /// </summary>
    [Request()]
    [Description(@"This request returns the position for grey wedge when it is totally closed.
Can also be refered to as maximum number of degree the grey wedge can turn against more damping.
Trying to position the grey wedge to a higher number in manual mode will result in an argument error.
Max open, less damping, is the position zero.")]
    public class GwMaxClosedPositionGet_Request : Brimeto.Types.Devices.DeviceRequest<GwMaxClosedPositionGet_Request>
    {
        /// <summary>
        /// Request with Id 1 and no payload. Its matching response class below uses the same Id,
        /// Func_Name and interface id.
        /// </summary>
        public const byte Id = 1;
        
        public GwMaxClosedPositionGet_Request()
        {
        }
        /// <summary>
        /// As with the events, IsInternal always returns false and is marked with the matching
        /// DefaultValue.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GwMaxClosedPositionGet";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        /// <summary>
        /// Every request and response in this file returns zero here. The zero is converted to TU16
        /// through an explicit cast, as TU16 is not a plain integer type.
        /// </summary>
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        /// <summary>
        /// Writes nothing, because the request has no fields; the serialized body of this message
        /// is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Sets Parsed to Ok without touching the reader, so no bytes are consumed for this request
        /// and the reader position is left where it was.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// This request returns the position for grey wedge when it is totally closed.
    /// Can also be refered to as maximum number of degree the grey wedge can turn against more damping.
    /// Trying to position the grey wedge to a higher number in manual mode will result in an argument error.
    /// Max open, less damping, is the position zero.
    /// </summary>
    [Response, Description(@"This request returns the position for grey wedge when it is totally closed.
Can also be refered to as maximum number of degree the grey wedge can turn against more damping.
Trying to position the grey wedge to a higher number in manual mode will result in an argument error.
Max open, less damping, is the position zero.")]
    public class GwMaxClosedPositionGet_Response : Brimeto.Types.Devices.DeviceResponse<GwMaxClosedPositionGet_Response>
    {
        /// <summary>
        /// Response with Id 1 that carries one TU32 value; it is the only response in this file
        /// with a payload.
        /// </summary>
        public const byte Id = 1;
        private Brimeto.Types.TU32 maxClosed;
        
        public GwMaxClosedPositionGet_Response()
        {
            // A fresh TU32 ensures that a response created with the parameterless constructor can
            // still be serialized.
            this.maxClosed = new Brimeto.Types.TU32();
        }
        
        /// <summary>
        /// Keeps the given TU32 reference as it is, with no check for null.
        /// </summary>
        public GwMaxClosedPositionGet_Response(Brimeto.Types.TU32 maxClosed)
        {
            this.maxClosed = maxClosed;
        }
        
        /// <summary>
        ///Position for grey wedge when it is totally closed.
        /// </summary>
        [Description("Position for grey wedge when it is totally closed.")]
        public Brimeto.Types.TU32 MaxClosed
        {
            get
            {
                return maxClosed;
            }
            set
            {
                maxClosed = value;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GwMaxClosedPositionGet";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single TU32 is the entire response body, so writer and reader must agree on
                // nothing beyond that one value.
                maxClosed.ToBinaryStream(writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Unpacks the value into a new TU32 that replaces the field. If this throws, the
                // old value stays and the status becomes ParseFailed.
                Globals.UnPack(reader, out this.maxClosed);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// This request will close GW as much as possible (max damping).
    /// If GW isn't in manual mode it will automatically be set in that mode first.
    /// </summary>
    [Request()]
    [Description(@"This request will close GW as much as possible (max damping).
If GW isn't in manual mode it will automatically be set in that mode first.")]
    public class GwForceMaxClosed_Request : Brimeto.Types.Devices.DeviceRequest<GwForceMaxClosed_Request>
    {
        /// <summary>
        /// Request with Id 2 and no payload. It differs from GwMaxClosedPositionGet_Request only in
        /// its id and name.
        /// </summary>
        public const byte Id = 2;
        
        public GwForceMaxClosed_Request()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 2;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GwForceMaxClosed";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        /// <summary>
        /// Nothing is written; the empty try block leaves the writer untouched.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Parsing succeeds at once, because there are no fields to read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// This request will close GW as much as possible (max damping).
    /// If GW isn't in manual mode it will automatically be set in that mode first.
    /// </summary>
    [Response, Description(@"This request will close GW as much as possible (max damping).
If GW isn't in manual mode it will automatically be set in that mode first.")]
    public class GwForceMaxClosed_Response : Brimeto.Types.Devices.DeviceResponse<GwForceMaxClosed_Response>
    {
        /// <summary>
        /// Empty response that pairs with GwForceMaxClosed_Request through the same id and name.
        /// </summary>
        public const byte Id = 2;
        
        public GwForceMaxClosed_Response()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 2;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GwForceMaxClosed";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        /// <summary>
        /// With no fields, the response writes no bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Reports a successful parse without reading from the stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// This request will set the GW to max open position (no damping).
    /// If GW isn't in manual mode it will automatically be set in that mode first.
    /// </summary>
    [Request()]
    [Description(@"This request will set the GW to max open position (no damping).
If GW isn't in manual mode it will automatically be set in that mode first.")]
    public class GwForceMaxOpen_Request : Brimeto.Types.Devices.DeviceRequest<GwForceMaxOpen_Request>
    {
        /// <summary>
        /// Request with Id 3 and no payload, with the same empty serialization as the other
        /// grey-wedge requests.
        /// </summary>
        public const byte Id = 3;
        
        public GwForceMaxOpen_Request()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 3;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GwForceMaxOpen";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        /// <summary>
        /// Writes no bytes, since the request has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the request as parsed at once, because there is nothing to read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// This request will set the GW to max open position (no damping).
    /// If GW isn't in manual mode it will automatically be set in that mode first.
    /// </summary>
    [Response, Description(@"This request will set the GW to max open position (no damping).
If GW isn't in manual mode it will automatically be set in that mode first.")]
    public class GwForceMaxOpen_Response : Brimeto.Types.Devices.DeviceResponse<GwForceMaxOpen_Response>
    {
        /// <summary>
        /// Empty response carrying Id 3 and the same name as its request.
        /// </summary>
        public const byte Id = 3;
        
        public GwForceMaxOpen_Response()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 3;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GwForceMaxOpen";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        /// <summary>
        /// The response body is empty, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Succeeds without reading, like the other empty messages.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Set power state on SRX board, This Request will start the process to change power state on SRX board.
    /// When the wanted power state is reached the Event EdmService::SrxPowerStateReached will be sent.
    /// </summary>
    [Request()]
    [Description(@"Set power state on SRX board, This Request will start the process to change power state on SRX board.
When the wanted power state is reached the Event EdmService::SrxPowerStateReached will be sent.")]
    public class SrxPowerStateSet_Request : Brimeto.Types.Devices.DeviceRequest<SrxPowerStateSet_Request>
    {
        /// <summary>
        /// Request with Id 4 whose payload is one SrxPowerState. It is encoded exactly as in
        /// SrxPowerStateReached_Event, which shares both the id and the enum type.
        /// </summary>
        public const byte Id = 4;
        private SrxPowerState state;
        
        public SrxPowerStateSet_Request()
        {
            // Defaults to Off, the same default as the SRX event, so a request sent without
            // setting State asks for Off.
            this.state = SrxPowerState.Off;
        }
        
        /// <summary>
        /// Stores the requested state with no check against the enum's named members.
        /// </summary>
        public SrxPowerStateSet_Request(SrxPowerState state)
        {
            this.state = state;
        }
        
        /// <summary>
        ///Set power state on SRX board.
        /// </summary>
        [Description("Set power state on SRX board.")]
        public SrxPowerState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 4;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SrxPowerStateSet";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The requested state is the only field written, using the same WriteEnum call as
                // the SRX event.
                CalrivoSerializeRoot.WriteEnum<SrxPowerState>(state, writer);
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads back the one enum value. If the read fails, state keeps its previous value
                // and the catch block marks the request as failed.
                this.state = ((SrxPowerState)(CalrivoSerializeRoot.ReadEnum<SrxPowerState>(reader)));
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }

    /// <summary>
    /// Set power state on SRX board, This Request will start the process to change power state on SRX board.
    /// When the wanted power state is reached the Event EdmService::SrxPowerStateReached will be sent.
    /// </summary>
    [Response, Description(@"Set power state on SRX board, This Request will start the process to change power state on SRX board.
When the wanted power state is reached the Event EdmService::SrxPowerStateReached will be sent.")]
    public class SrxPowerStateSet_Response : Brimeto.Types.Devices.DeviceResponse<SrxPowerStateSet_Response>
    {
        /// <summary>
        /// Response with Id 4 and no payload; the only thing it carries is its id, name and
        /// interface id.
        /// </summary>
        public const byte Id = 4;
        
        public SrxPowerStateSet_Response()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 4;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SrxPowerStateSet";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 44;
            }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }
        /// <summary>
        /// An empty body is written, as this response has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks the response as parsed without consuming any bytes from the reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception objException)
            {
                this.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
}
