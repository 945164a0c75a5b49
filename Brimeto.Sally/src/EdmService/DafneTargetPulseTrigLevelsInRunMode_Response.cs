/*
 * Holds nine 32-bit values returned for function 31 on interface 44: a first level, a second level
 * and a change position for each of the Dr, Prism and Scan measure modes. ToBinaryStream and
 * ParseBinaryStream walk the fields in one fixed order, Dr then Prism then Scan, each as first
 * level, second level, change position. The byte layout is therefore just the nine values back to
 * back, with nothing marking which is which. The count argument of ParseBinaryStream is not used.
 * Parsed becomes Success only after the last value is read, and Failed if any read throws.
 */
namespace Brimeto.Sally.EdmService
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Brimeto.Types;
	using Brimeto.Types.Devices;


	// Class Defines
	/// <summary>
	/// This request response with the trig levels for target detection Dafne will be loaded with if the EDM device is in Run mode.
	/// There is diffrent settings in different measure modes.
	/// The change position is related to variable BlockWidth, so if that variable is changes so is also the change position.
	/// </summary>
	[Description("This request response with the trig levels for target detection Dafne will be loaded with if the EDM device is in Run mode.\nThere is diffrent settings in different measure modes.\nThe change position is related to variable BlockWidth, so if that variable is changes so is also the change position.")]
	[Response]
	public class DafneTargetPulseTrigLevelsInRunMode_Response: DeviceResponse<DafneTargetPulseTrigLevelsInRunMode_Response>
	{
		#region [ Constants ]

		/// <summary>
		/// Same value as Func_Id and as the Id of the matching request class.
		/// </summary>
		public const byte Id = 31;

		#endregion
		#region [ Data members ]

		/// <summary>
		/// Three values per mode, grouped by prefix; this declaration order is also the order on
		/// the wire.
		/// </summary>
		private TU32 drFirstLevel;
		private TU32 drSecondLevel;
		private TU32 drChangePosition;
		private TU32 prismFirstLevel;
		private TU32 prismSecondLevel;
		private TU32 prismChangePosition;
		private TU32 scanFirstLevel;
		private TU32 scanSecondLevel;
		private TU32 scanChangePosition;

		#endregion
		#region [ Construct/Destruct ]

		public DafneTargetPulseTrigLevelsInRunMode_Response()
		{ 		
			// Gives every field a freshly built TU32, so a response made with this constructor can
			// be serialised before any parse.
			drFirstLevel = new TU32();
			drSecondLevel = new TU32();
			drChangePosition = new TU32();
			prismFirstLevel = new TU32();
			prismSecondLevel = new TU32();
			prismChangePosition = new TU32();
			scanFirstLevel = new TU32();
			scanSecondLevel = new TU32();
			scanChangePosition = new TU32();
		}

		/// <summary>
		/// Parameters come in wire order; all nine share the TU32 type, so swapping two arguments
		/// still compiles and silently moves values.
		/// </summary>
		public DafneTargetPulseTrigLevelsInRunMode_Response(TU32 drFirstLevel,TU32 drSecondLevel,TU32 drChangePosition,TU32 prismFirstLevel,TU32 prismSecondLevel,TU32 prismChangePosition,TU32 scanFirstLevel,TU32 scanSecondLevel,TU32 scanChangePosition)
		{ 
			this.drFirstLevel = drFirstLevel;
			this.drSecondLevel = drSecondLevel;
			this.drChangePosition = drChangePosition;
			this.prismFirstLevel = prismFirstLevel;
			this.prismSecondLevel = prismSecondLevel;
			this.prismChangePosition = prismChangePosition;
			this.scanFirstLevel = scanFirstLevel;
			this.scanSecondLevel = scanSecondLevel;
			this.scanChangePosition = scanChangePosition;
		}

		#endregion
		#region [ Properties ]

		/// <summary>
		/// The properties pass values straight through with no range or ordering checks between
		/// first level, second level and change position.
		/// </summary>
		[Description(null)]
		public TU32 DrFirstLevel
		{
			get { return drFirstLevel; }
			set { drFirstLevel = value; }		
		}

		[Description(null)]
		public TU32 DrSecondLevel
		{
			get { return drSecondLevel; }
			set { drSecondLevel = value; }		
		}

		[Description(null)]
		public TU32 DrChangePosition
		{
			get { return drChangePosition; }
			set { drChangePosition = value; }		
		}

		[Description(null)]
		public TU32 PrismFirstLevel
		{
			get { return prismFirstLevel; }
			set { prismFirstLevel = value; }		
		}

		[Description(null)]
		public TU32 PrismSecondLevel
		{
			get { return prismSecondLevel; }
			set { prismSecondLevel = value; }		
		}

		[Description(null)]
		public TU32 PrismChangePosition
		{
			get { return prismChangePosition; }
			set { prismChangePosition = value; }		
		}

		[Description(null)]
		public TU32 ScanFirstLevel
		{
			get { return scanFirstLevel; }
			set { scanFirstLevel = value; }		
		}

		[Description(null)]
		public TU32 ScanSecondLevel
		{
			get { return scanSecondLevel; }
			set { scanSecondLevel = value; }		
		}

		[Description(null)]
		public TU32 ScanChangePosition
		{
			get { return scanChangePosition; }
			set { scanChangePosition = value; }		
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get 
			{
				return 31;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get 
			{
				return "DafneTargetPulseTrigLevelsInRunMode";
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
		public override TU16 DefaultTimeOut
		{
			get 
			{
				return 0;
			}
		}
		#endregion
		#region [ Methods ]

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// This write order is the wire layout and must stay in step with the UnPack order
				// in ParseBinaryStream, or every value after a mismatch lands in the wrong field.
				drFirstLevel.ToBinaryStream(writer);
				drSecondLevel.ToBinaryStream(writer);
				drChangePosition.ToBinaryStream(writer);
				prismFirstLevel.ToBinaryStream(writer);
				prismSecondLevel.ToBinaryStream(writer);
				prismChangePosition.ToBinaryStream(writer);
				scanFirstLevel.ToBinaryStream(writer);
				scanSecondLevel.ToBinaryStream(writer);
				scanChangePosition.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Normal parsing
				Brimeto.Types.Globals.UnPack(reader, out drFirstLevel);
				// Each UnPack advances the reader, so the order here alone decides which field
				// receives which value.
				Brimeto.Types.Globals.UnPack(reader, out drSecondLevel);
				Brimeto.Types.Globals.UnPack(reader, out drChangePosition);
				Brimeto.Types.Globals.UnPack(reader, out prismFirstLevel);
				Brimeto.Types.Globals.UnPack(reader, out prismSecondLevel);
				Brimeto.Types.Globals.UnPack(reader, out prismChangePosition);
				Brimeto.Types.Globals.UnPack(reader, out scanFirstLevel);
				Brimeto.Types.Globals.UnPack(reader, out scanSecondLevel);
				Brimeto.Types.Globals.UnPack(reader, out scanChangePosition);

				// Status handling
				
				Parsed = ParsedStatus.Success;
			}
			catch(Exception)
			{
				// If an UnPack throws part way, fields unpacked before it keep their new values;
				// Failed is recorded before the rethrow so that partial state can be detected.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
