using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
namespace Brimeto.Sally.DeflectionService
{
	#region Events
	/// <summary>
	/// Provides the digital inputs, raw A/D values, and calculated angle of the angular encoder (simulator and dynamic modes).
	/// </summary>
	[DeviceEvent]
	public class AngularTestEvent_Event : DeviceEventFromServer<AngularTestEvent_Event>
	{
		 // Function Id
		public const byte Id = 6;

		// Field definitions
		[System.ComponentModel.Description("A bitmap of the digitial inputs.")]
		public TU8 DigitialInputs
		{
			get { return digitialInputs; }
			set { digitialInputs = value; }
		}
		private TU8 digitialInputs;

		[System.ComponentModel.Description("The coarse counter.")]
		public TU16 Coarse
		{
			get { return coarse; }
			set { coarse = value; }
		}
		private TU16 coarse;

		[System.ComponentModel.Description("The fine counter.")]
		public TU32 Fine
		{
			get { return fine; }
			set { fine = value; }
		}
		private TU32 fine;

		[System.ComponentModel.Description("The A/D value of the sine component.")]
		public TU16 Sine
		{
			get { return sine; }
			set { sine = value; }
		}
		private TU16 sine;

		/// <summary>
		/// This description repeats the sine text although the property holds the cosine value.
		/// </summary>
		[System.ComponentModel.Description("The A/D value of the sine component.")]
		public TU16 Cosine
		{
			get { return cosine; }
			set { cosine = value; }
		}
		private TU16 cosine;

		[System.ComponentModel.Description("The calculated angle of sine and cosine components," )]
        public TU32 Angle
        {
            get { return angle; }
            set { angle = value; }
        }
        private TU32 angle;

        /// <summary>
        /// Section and FinalAngle carry no description, so they appear without help text in
        /// property views.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TU32 Section
        {
            get { return section; }
            set { section = value; }
        }
        private TU32 section;

        [System.ComponentModel.Description(null)]
        public TU32 FinalAngle
        {
            get { return finalAngle; }
            set { finalAngle = value; }
        }
        private TU32 finalAngle;

        // Constructors
		public AngularTestEvent_Event()
        {
            digitialInputs = new TU8();
            coarse = new TU16();
            fine = new TU32();
            sine = new TU16();
            cosine = new TU16();
            angle = new TU32();
            section = new TU32();
            finalAngle = new TU32();
		}
		/// <summary>
		/// Arguments are stored as given, with no copy or range check, so a null argument leaves a
		/// field that will throw when serialized.
		/// </summary>
		public AngularTestEvent_Event( TU8 digitialInputs , TU16 coarse , TU32 fine , TU16 sine , TU16 cosine , TU32 angle , TU32 section, TU32 finalAngle )
		{
			this.digitialInputs = digitialInputs;
			this.coarse = coarse;
			this.fine = fine;
			this.sine = sine;
			this.cosine = cosine;
			this.angle = angle;
            this.section = section;
            this.finalAngle = finalAngle;

		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				 // Must match the Id constant above; the two are kept separately and the frame is
				 // routed by this value.
				 return 6; // AngularTestEvent
			}
		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "AngularTestEvent";
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				// All messages in this service report the same interface id; changing it on one
				// class alone would misroute only that message.
				return 0x29; //DeflectionService
			}
		}

		
		
		/// <summary>
		/// Wire layout is DigitialInputs, Coarse, Fine, Sine, Cosine, Angle, Section, FinalAngle,
		/// in that order; the receiver depends on this sequence, not on field names.
		/// </summary>
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			try
			{
				// Field DigitialInputs to binary stream
				this.digitialInputs.ToBinaryStream(writer);

				// Field Coarse to binary stream
				this.coarse.ToBinaryStream(writer);

				// Field Fine to binary stream
				this.fine.ToBinaryStream(writer);

				// Field Sine to binary stream
				this.sine.ToBinaryStream(writer);

				// Field Cosine to binary stream
				this.cosine.ToBinaryStream(writer);

				// Field Angle to binary stream
				this.angle.ToBinaryStream(writer);

                // Field Section to binary stream
                this.section.ToBinaryStream(writer);

                // Field FinalAngle to binary stream
                this.finalAngle.ToBinaryStream(writer);
			}

			catch (Exception)
			{
				// Pass up the exception to the function block.
				throw;
			}
		}

		/// <summary>
		/// Fields are read in the same order ToBinaryStream writes them; reordering either method
		/// without the other shifts every later field. The count argument is not consulted, so the
		/// reader must hold at least the full fixed layout.
		/// </summary>
		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Field digitialInputs from binary stream
				Globals.UnPack( reader , out this.digitialInputs );

				// Field coarse from binary stream
				Globals.UnPack( reader , out this.coarse );

				// Field fine from binary stream
				Globals.UnPack( reader , out this.fine );

				// Field sine from binary stream
				Globals.UnPack( reader , out this.sine );

				// Field cosine from binary stream
				Globals.UnPack( reader , out this.cosine );

				// Field angle from binary stream
				Globals.UnPack( reader , out this.angle );

                // Field section from binary stream
                Globals.UnPack( reader, out this.section);

                // Field finalAngle from binary stream
                Globals.UnPack( reader, out this.finalAngle);

                // ParsedOk is set only after the last field is read, so a short or truncated
                // stream leaves the status unset here and falls to BadPack below.
                Parsed = ParsedStatus.ParsedOk;
			}

			catch (System.Exception)
			{
				// The status is marked BadPack before rethrowing so callers that swallow the
				// exception can still tell the message was not fully read.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// The service is ready to accept positioning commands.
	/// </summary>
	[DeviceEvent]
	public class EnterStaticService_Event : DeviceEventFromServer<EnterStaticService_Event>
	{
		 // Function Id
		public const byte Id = 7;

		// Constructors
		public EnterStaticService_Event()  {}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				 return 7; // EnterStaticService
			}
		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "EnterStaticService";
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; //DeflectionService
			}
		}

		
		
		/// <summary>
		/// This event has no payload, so nothing is written and the frame carries only its ids.
		/// </summary>
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			try
			{
			}

			catch (Exception)
			{
				// Pass up the exception to the function block.
				throw;
			}
		}

		/// <summary>
		/// No bytes are consumed; the status is set to ParsedOk whatever the stream holds.
		/// </summary>
		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// The service is in position mode and is paused until the start command is received. This is the event raised on the falling edge of the servcie's index.
	/// </summary>
	[DeviceEvent]
	public class EnterDynamicService_Event : DeviceEventFromServer<EnterDynamicService_Event>
	{
		 // Function Id
		public const byte Id = 8;

		// Field definitions
		[System.ComponentModel.Description("The time of the falling edge (at the MCU pin) of the index pulse.")]
		public TSyncTime IndexTime
		{
			get { return indexTime; }
			set { indexTime = value; }
		}
		private TSyncTime indexTime;

		// Constructors
		public EnterDynamicService_Event()
		{
            // A default time instance keeps serialization from failing on a null field when the
            // event is built without arguments.
            indexTime = new TSyncTime();
		}
		public EnterDynamicService_Event( TSyncTime indexTime )
		{
			this.indexTime = indexTime;

		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				 return 8; // EnterDynamicService
			}
		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "EnterDynamicService";
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; //DeflectionService
			}
		}

		
		
		/// <summary>
		/// The payload is the index time alone; its byte size is whatever TSyncTime writes.
		/// </summary>
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			try
			{
				// Field IndexTime to binary stream
				this.indexTime.ToBinaryStream(writer);
			}

			catch (Exception)
			{
				// Pass up the exception to the function block.
				throw;
			}
		}

		/// <summary>
		/// The read must mirror ToBinaryStream, consuming exactly one TSyncTime.
		/// </summary>
		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Field indexTime from binary stream
				Globals.UnPack( reader , out this.indexTime );
				Parsed = ParsedStatus.ParsedOk;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// The idle service mode is entered. No motor commands are accepted.
	/// </summary>
	[DeviceEvent]
	public class EnterIdleService_Event : DeviceEventFromServer<EnterIdleService_Event>
	{
		 // Function Id
		public const byte Id = 9;

		// Constructors
		public EnterIdleService_Event()  {}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				 return 9; // EnterIdleService
			}
		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "EnterIdleService";
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; //DeflectionService
			}
		}

		
		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			try
			{
			}

			catch (Exception)
			{
				// Pass up the exception to the function block.
				throw;
			}
		}

		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// The position service is in position mode. Step and Rotate commands are accepted.
	/// </summary>
	[DeviceEvent]
	public class EnterPositionService_Event : DeviceEventFromServer<EnterPositionService_Event>
	{
		 // Function Id
		public const byte Id = 10;

		// Constructors
		public EnterPositionService_Event()  {}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				 return 10; // EnterPositionService
			}
		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "EnterPositionService";
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; //DeflectionService
			}
		}

		
		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			try
			{
			}

			catch (Exception)
			{
				// Pass up the exception to the function block.
				throw;
			}
		}

		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}

			catch (System.Exception)
			{
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	#endregion

	#region Requests
	/// <summary>
	/// Sets a new target position for static mode. If the encoder is in simulator mode, this becomes the static position.
	/// </summary>
	[Request]
	[System.ComponentModel.Description("Sets a new target position for static mode.")]
	public class SetStaticPosition_Request : DeviceRequest<SetStaticPosition_Request>
	{
		/// <summary>
		/// Request and response ids share the value 1 and are told apart by the Request and
		/// Response attributes, not by the number.
		/// </summary>
		public const byte Id = 1;
		// Field definitions
		[System.ComponentModel.Description("The fine position")]
		public TS32 Fine
		{
			get { return fine; }
			set{ fine = value;}
		}
		private TS32 fine;

		// Constructors
		public SetStaticPosition_Request()
		{
			// The default target is fine position zero.
			fine = new TS32( 0 );
		}
		public SetStaticPosition_Request( TS32 fine )
		{
			this.fine = fine;

		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 1; // SetStaticPosition
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "SetStaticPosition";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		/// <summary>
		/// Every message here returns a zero default timeout; how zero is treated depends on the
		/// base class.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				// Field Fine to binary stream
				this.fine.ToBinaryStream( writer );
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				// Field fine from binary stream
				Globals.UnPack( reader , out this.fine );
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}
	[System.ComponentModel.Description("Sets a new target position for static mode.")]
	[Response]
	public class SetStaticPosition_Response : DeviceResponse<SetStaticPosition_Response>
	{
		public const byte Id = 1;

		// Constructors
		public SetStaticPosition_Response() {}


        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 1; // SetStaticPosition
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "SetStaticPosition";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		/// <summary>
		/// The response has no payload, so success carries no data; the reply only confirms
		/// receipt.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// Starts the StaticDataEvent output at the specified interval (ms). 0 = off.
	/// </summary>
	[Request]
	[System.ComponentModel.Description("Starts the StaticDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetStaticDataEventRate_Request : DeviceRequest<SetStaticDataEventRate_Request>
	{
		/// <summary>
		/// Ids 2, 3 and 6 all set an event period with the same single TU16 payload and differ only
		/// by this id.
		/// </summary>
		public const byte Id = 2;
		// Field definitions
		[System.ComponentModel.Description("The period of the data event (ms).")]
		public TU16 Period
		{
			get { return period; }
			set{ period = value;}
		}
		private TU16 period;

		// Constructors
		public SetStaticDataEventRate_Request()
		{
			// The default period is 1000 ms, one event per second. A value of 0 turns the event
			// off, so an unset period must not be mistaken for zero.
			period = new TU16( (ushort) 1000 );
		}
		public SetStaticDataEventRate_Request( TU16 period )
		{
			this.period = period;

		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 2; // SetStaticDataEventRate
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "SetStaticDataEventRate";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		/// <summary>
		/// The payload is the period alone as a TU16, which allows periods of 0 to 65535 ms.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				// Field Period to binary stream
				this.period.ToBinaryStream( writer );
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				// Field period from binary stream
				Globals.UnPack( reader , out this.period );
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}
	[System.ComponentModel.Description("Starts the StaticDataEvent output at the specified interval (ms). 0 = off.")]
	[Response]
	public class SetStaticDataEventRate_Response : DeviceResponse<SetStaticDataEventRate_Response>
	{
		public const byte Id = 2;

		// Constructors
		public SetStaticDataEventRate_Response() {}


        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 2; // SetStaticDataEventRate
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "SetStaticDataEventRate";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// Starts the BoardDataEvent output at the specified interval (ms). 0 = off.
	/// </summary>
	[Request]
	[System.ComponentModel.Description("Starts the BoardDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetBoardDataEventRate_Request : DeviceRequest<SetBoardDataEventRate_Request>
	{
		public const byte Id = 3;
		// Field definitions
		[System.ComponentModel.Description("The period of the data event (ms).")]
		public TU16 Period
		{
			get { return period; }
			set{ period = value;}
		}
		private TU16 period;

		// Constructors
		public SetBoardDataEventRate_Request()
		{
			// The default period of 1000 ms matches the other rate requests.
			period = new TU16( (ushort) 1000 );
		}
		public SetBoardDataEventRate_Request( TU16 period )
		{
			this.period = period;

		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 3; // SetBoardDataEventRate
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "SetBoardDataEventRate";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				// Field Period to binary stream
				this.period.ToBinaryStream( writer );
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				// Field period from binary stream
				Globals.UnPack( reader , out this.period );
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}
	[System.ComponentModel.Description("Starts the BoardDataEvent output at the specified interval (ms). 0 = off.")]
	[Response]
	public class SetBoardDataEventRate_Response : DeviceResponse<SetBoardDataEventRate_Response>
	{
		public const byte Id = 3;

		// Constructors
		public SetBoardDataEventRate_Response() {}


        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 3; // SetBoardDataEventRate
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "SetBoardDataEventRate";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// StartStatic has the same payload as SetStaticPosition, a single signed fine position, but a
	/// different function id.
	/// </summary>
	[Request]
	public class StartStatic_Request : DeviceRequest<StartStatic_Request>
	{
		public const byte Id = 4;
		// Field definitions
		[System.ComponentModel.Description("The fine position.")]
		public TS32 Fine
		{
			get { return fine; }
			set{ fine = value;}
		}
		private TS32 fine;

		// Constructors
		public StartStatic_Request()
		{
			// A zero fine position is the default start target.
			fine = new TS32( 0 );
		}
		public StartStatic_Request( TS32 fine )
		{
			this.fine = fine;

		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 4; // StartStatic
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "StartStatic";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		/// <summary>
		/// The single TS32 is signed, so negative fine positions are carried on the wire.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				// Field Fine to binary stream
				this.fine.ToBinaryStream( writer );
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				// Field fine from binary stream
				Globals.UnPack( reader , out this.fine );
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}
	[Response]
	public class StartStatic_Response : DeviceResponse<StartStatic_Response>
	{
		public const byte Id = 4;

		// Constructors
		public StartStatic_Response() {}


        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 4; // StartStatic
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "StartStatic";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// If running a test, set the loop to be a velocity (rad/secs) or a position (revolutions).
	/// </summary>
	[Request]
	public class StartDynamic_Request : DeviceRequest<StartDynamic_Request>
	{
		public const byte Id = 5;
		// Field definitions
		[System.ComponentModel.Description("Specify the type of control loop.")]
		public DynamicControlType ControlType
		{
			get { return controlType; }
			set{ controlType = value;}
		}
		private DynamicControlType controlType;

		/// <summary>
		/// The unit of Reference depends on ControlType: volts, rad/sec, or a radian offset from
		/// pi.
		/// </summary>
		[System.ComponentModel.Description("The reference for the command (Volts, rad/sec, rad offset from pi).")]
		public TD64 Reference
		{
			get { return reference; }
			set{ reference = value;}
		}
		private TD64 reference;

		// Constructors
		public StartDynamic_Request()
		{
			// Zero is the first value of DynamicControlType only if that enum is numbered from
			// zero; the default control type is whatever member has value 0.
			controlType = 0;
			// A default reference of 0.0 means zero volts, zero rad/sec, or exactly pi, depending
			// on the control type.
			reference = new TD64( 0d );
		}
		public StartDynamic_Request( DynamicControlType controlType , TD64 reference )
		{
			this.controlType = controlType;
			this.reference = reference;

		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 5; // StartDynamic
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "StartDynamic";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		/// <summary>
		/// ControlType is written before Reference. The enum's wire width is set by WriteEnum, so
		/// changing the enum's underlying type can change the frame length.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				// Field ControlType to binary stream
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<DynamicControlType>( this.controlType , writer);

				// Field Reference to binary stream
				this.reference.ToBinaryStream( writer );
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		/// <summary>
		/// ControlType must be read first to keep the stream aligned. The value cast from ReadEnum
		/// is not checked against the defined members, so an unknown number passes through as an
		/// undefined enum value.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				// Field controlType from binary stream
				this.controlType  = (DynamicControlType)(object)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<DynamicControlType>( reader );

				// Field reference from binary stream
				Globals.UnPack( reader , out this.reference );
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}
	[Response]
	public class StartDynamic_Response : DeviceResponse<StartDynamic_Response>
	{
		public const byte Id = 5;

		// Constructors
		public StartDynamic_Response() {}


        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 5; // StartDynamic
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "StartDynamic";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}

	/// <summary>
	/// Starts the DynamicDataEvent output at the specified interval (ms). 0 = off.
	/// </summary>
	[Request]
	[System.ComponentModel.Description("Starts the DynamicDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetDynamicDataEventRate_Request : DeviceRequest<SetDynamicDataEventRate_Request>
	{
		public const byte Id = 6;
		// Field definitions
		[System.ComponentModel.Description("The period of the data event (ms).")]
		public TU16 Period
		{
			get { return period; }
			set{ period = value;}
		}
		private TU16 period;

		// Constructors
		public SetDynamicDataEventRate_Request()
		{
			// The default period of 1000 ms matches the static and board rate requests.
			period = new TU16( (ushort) 1000 );
		}
		public SetDynamicDataEventRate_Request( TU16 period )
		{
			this.period = period;

		}

        [System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal 
		{
			get 
			{
				return false;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id 
		{
			get
			{
				return 6; // SetDynamicDataEventRate
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name 
		{
			get 
			{
				return "SetDynamicDataEventRate";
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId 
		{
			get 
			{
				return 0x29; // DeflectionService
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return new TU16( (ushort) 0 ); }
		}

		
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				// Field Period to binary stream
				this.period.ToBinaryStream( writer );
			}
			
			catch (Exception)
			{
				// Pass up the exception to the calling function.
				throw;
			}
		}

		/// <summary>
		/// Exactly one TU16 is consumed, so any extra bytes in the frame are left unread in the
		/// reader.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				// Field period from binary stream
				Globals.UnPack( reader , out this.period );
				Parsed = ParsedStatus.ParsedOk;
			}
			
			catch (System.Exception)
			{
				// Pass up the exception to the calling function.
				Parsed = ParsedStatus.BadPack;
				throw;
			}
		}

	}
	#endregion
}
