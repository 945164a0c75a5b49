/*
 * Defines a request that sends trace configuration to one device, selected by type and serial: a
 * trace mask, a trace channel and a TraceStream choice. ToBinaryStream writes device type, serial,
 * mask and channel through each value's own ToBinaryStream, then writes the enum through
 * CalrivoSerializeRoot.WriteEnum. ParseBinaryStream reads the same five items in the same order,
 * using Globals.UnPack for the first four and CalrivoSerializeRoot.ReadEnum for the last. Two
 * properties carry MappingAttribute names. The identity overrides give id 7, interface id 255 and
 * timeout 3, matching TraceSettings_Response.
 */
using System;

using Brimeto.Types;
using Brimeto.Core.CommonTypes;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [RequestAttribute] 
    [UsesMappingAttribute] 
	[Description(@"Instructions that describe what to trace in device.")]
    public class TraceSettings_Request : DeviceRequest<TraceSettings_Request>
    {
        /// <summary>
        /// Id 7, shared with TraceSettings_Response.
        /// </summary>
        public const byte Id = 7;


        /// <summary>
        /// traceStream starts as TraceStream.None while the other fields get default instances, so
        /// an untouched request serializes a None stream setting.
        /// </summary>
        public TraceSettings_Request()
        {
            this.deviceType = new TU8();
			this.deviceSerial = new TU32();
			this.traceMask = new TU32();
			this.traceChannel = new TU16();
			this.traceStream = TraceStream.None;
        }

        public TraceSettings_Request(TU8 deviceType, TU32 deviceSerial, TU32 traceMask, TU16 traceChannel, TraceStream traceStream)
        {
            this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
			this.traceMask = traceMask;
			this.traceChannel = traceChannel;
			this.traceStream = traceStream;
        }



        TU8 deviceType;
        [MappingAttribute("MyClientTargetId")]
        [Description(@"Which device to send trace settings to.")] 
        public TU8 DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        TU32 deviceSerial;
        [Description(@"Which serial number the device has. Several devices of the same type may be register on the supervisor.")] 
        [MappingAttribute("MyClientTargetSerial")]
        public TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { deviceSerial = value; }
        }

        /// <summary>
        /// A mask with only bits 0 and 3 set has the value 9 (1 + 8).
        /// </summary>
        TU32 traceMask;
        [Description("A 32-bit mask there every bit works as an on\\off switch for trace calls.\n" +
"With this mask you can enable\\disable just a certain trace call or group of trace calls.\n" +
"Every FI shall define the bits they use in an enum.")] 
        public TU32 TraceMask
        {
            get { return traceMask; }
            set { traceMask = value; }
        }

        /// <summary>
        /// The request holds a single channel field, so each request carries the settings for
        /// exactly one channel.
        /// </summary>
        TU16 traceChannel;
        [Description("Every trace channel has a separate TraceMask and TraceStream setting.\n" +
"This means that two clients can control trace events without interfering with each other as long as\n" +
"they work in different trace channels. By doing smart grouping of trace calls,\n" +
"with trace channels, the device can make it easier for several clients to handle their trace needs in parallel.\n" +
"Available trace channel numbers are defined in the Internal name space and called TraceChannels.")] 
        public TU16 TraceChannel
        {
            get { return traceChannel; }
            set { traceChannel = value; }
        }

        /// <summary>
        /// This field is a TraceStream enum rather than a T-prefixed wire type. That is why it goes
        /// through the enum helpers instead of its own ToBinaryStream.
        /// </summary>
        TraceStream traceStream;
        [Description("Generated trace events can be saved locally in the device or sent to the supervisor as XNP events or both.\n" +
"Available settings are defined in the enum TraceStream in the Common name space.")] 
        public TraceStream TraceStream
        {
            get { return traceStream; }
            set { traceStream = value; }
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
                return Id;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "TraceSettings";
            }
        }


        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 255;
            }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                        return (Brimeto.Types.TU16)(3);
            }
        }

        #region Sorters-Parser

        /// <summary>
        /// Performs the ToBinaryStream operation.
        /// </summary>
        /// <param name="writer">
        /// a <see cref="BinaryWriter"/>.
        /// </param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                	// The enum is written last, after the four T-typed fields, and the parser
                	// reads in this same order.
                	this.deviceType.ToBinaryStream(writer);
			this.deviceSerial.ToBinaryStream(writer);
			this.traceMask.ToBinaryStream(writer);
			this.traceChannel.ToBinaryStream(writer);
			// WriteEnum chooses the enum's encoding, so ReadEnum in ParseBinaryStream must use the
			// same TraceStream type argument for both sides to agree.
			CalrivoSerializeRoot.WriteEnum<TraceStream>(this.traceStream, writer);
            } catch (Exception) { throw; }

        }



        /// <summary>
        /// Performs the ParseBinaryStream operation.
        /// </summary>
        /// <param name="reader">
        /// a <see cref="BinaryReader"/>.
        /// </param>
        /// <param name="count">
        /// a <see cref="System.Int32"/>.
        /// </param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try {
                                Globals.UnPack<TU8>(reader, out deviceType);
					Globals.UnPack<TU32>(reader, out deviceSerial);
					Globals.UnPack<TU32>(reader, out traceMask);
					Globals.UnPack<TU16>(reader, out traceChannel);
					// ReadEnum's result is cast to TraceStream before being stored. A failure here
					// comes after all four other fields have already been replaced.
					this.traceStream = (TraceStream)CalrivoSerializeRoot.ReadEnum<TraceStream>(reader);
				
				
                // Reached only after all five items are read; otherwise error is recorded and the
                // exception rethrown.
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
