/*
 * Carries the accelerometer settings command as a device request with function number 39 on
 * interface 15: an enable flag, three enum choices, a 16-bit delay and a source selection.
 * ToBinaryStream writes the six fields in one fixed sequence, and ParseBinaryStream reads them
 * back in that same sequence, so the two methods must change together. Parsed records whether the
 * last parse finished. AccelerometerSettings_Response carries the same function number and name.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Parameters if you want to send settings for accelerometer.
	/// </summary>
	#region class AccelerometerSettings_Request
	
    [Request]
	[Description("Send settings for accelerometer.")]
	public class AccelerometerSettings_Request : DeviceRequest<AccelerometerSettings_Request>
	{
		#region Constants
		
        /// <summary>
        /// Holds the same value that Func_Id returns. If one is changed the other must follow, or
        /// code using the constant and code using the property will disagree on which command this
        /// is.
        /// </summary>
        public const byte Id = 39;
		
		#endregion
	
        /// <summary>
        /// The fields are declared in the order they travel on the wire, which is the order both
        /// serialization methods use.
        /// </summary>
        private TBool enable;
        private AadSampleRate sampleRate;
        private AadOddSampleSize oddSampleSize;
        private AadEvenSampleSize evenSampleSize;
        private TU16 sampleDelay;
        private AadSource source;
        
		public AccelerometerSettings_Request()
		{
            enable = new TBool();
            // default(...) gives the enum's zero value whether or not that value names a member,
            // while the two size fields start at their explicit SizeNone member.
            sampleRate = default(AadSampleRate);
            oddSampleSize = AadOddSampleSize.SizeNone;
            evenSampleSize = AadEvenSampleSize.SizeNone;
            sampleDelay = new TU16();
            source = default(AadSource);

		}
		
        /// <summary>
        /// Stores the arguments as given, with no range or enum-member checks.
        /// </summary>
        public AccelerometerSettings_Request(TBool enable, AadSampleRate sampleRate, AadOddSampleSize oddSampleSize, AadEvenSampleSize evenSampleSize, TU16 sampleDelay, AadSource source)
        {
            this.enable = enable;
            this.sampleRate = sampleRate;
            this.oddSampleSize = oddSampleSize;
            this.evenSampleSize = evenSampleSize;
            this.sampleDelay = sampleDelay;
            this.source = source;

        }
		
	    [Description("Enable = true, disable = false")]
        public TBool Enable
        {
            get { return this.enable; }
            set { this.enable = value; }
        }

        [Description(null)]
        public AadSampleRate SampleRate
        {
            get { return this.sampleRate; }
            set { this.sampleRate = value; }
        }

	    [Description("Use this field if you want the fpga work with odd sizes.")]
        public AadOddSampleSize OddSampleSize
        {
            get { return this.oddSampleSize; }
            set { this.oddSampleSize = value; }
        }

	    [Description("Use this field if you want the fpga work with even sizes.")]
        public AadEvenSampleSize EvenSampleSize
        {
            get { return this.evenSampleSize; }
            set { this.evenSampleSize = value; }
        }

	    [Description("Delays for the fpga.")]
        public TU16 SampleDelay
        {
            get { return this.sampleDelay; }
            set { this.sampleDelay = value; }
        }

        [Description(null)]
        public AadSource Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

		[DefaultValue(false)]
		public override bool IsInternal
		{
				get { return false; }
		}
		
		
		[Browsable(false)]
		public override byte Func_Id
		{
				get { return 39; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "AccelerometerSettings"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
				get { return 15; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
				get { return (TU16)0; }
		}

#region Serialization
		
		/// <summary>
		/// Serializes this instance AccelerometerSettings_Request to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                enable.ToBinaryStream(writer);
				
				// The width of each enum on the wire is set by CalrivoSerializeRoot.WriteEnum, not by
				// this class.
				CalrivoSerializeRoot.WriteEnum<AadSampleRate>(sampleRate, writer);
				
				CalrivoSerializeRoot.WriteEnum<AadOddSampleSize>(oddSampleSize, writer);
				
				CalrivoSerializeRoot.WriteEnum<AadEvenSampleSize>(evenSampleSize, writer);
				
				sampleDelay.ToBinaryStream(writer);
				
				CalrivoSerializeRoot.WriteEnum<AadSource>(source, writer);

			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance AccelerometerSettings_Request.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader,out this.enable);
				this.sampleRate = (AadSampleRate)CalrivoSerializeRoot.ReadEnum<AadSampleRate>(reader);
				this.oddSampleSize = (AadOddSampleSize)CalrivoSerializeRoot.ReadEnum<AadOddSampleSize>(reader);
				this.evenSampleSize = (AadEvenSampleSize)CalrivoSerializeRoot.ReadEnum<AadEvenSampleSize>(reader);
				Globals.UnPack(reader,out this.sampleDelay);
				this.source = (AadSource)CalrivoSerializeRoot.ReadEnum<AadSource>(reader);
				
				// Parsed is set only after all six fields have been read. If any read throws, the
				// catch marks the message NOK, and fields read before the failure may already hold
				// new values.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				// The status is recorded before rethrowing, so a caller that catches the exception
				// can still inspect Parsed.
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class AccelerometerSettings_Request
	}
}
