/*
 * Carries the reply to GetActiveTracking: a flag for whether tracking is active, the output rate
 * and the tracking mode. ToBinaryStream writes these in the order isActive, outputRate, mode, and
 * ParseBinaryStream reads them back in that same order. The two methods must therefore change
 * together, or each value is read into the wrong field. Parsed becomes FullyParsed only after all
 * three reads succeed; any exception sets it to NotParsed and is rethrown.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[Description("Get the active tracking-rate and mode, can be used when regaining connection")]
	[ResponseAttribute()]
	public class GetActiveTracking_Response : DeviceResponse<GetActiveTracking_Response>
	{	
		public const byte Id = 0x12;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}
				
		[BrowsableAttribute(false)]
		public override string Func_Name
		{
			get { return "GetActiveTracking"; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x30; }
		}
		
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; } // no default timeout
		}

		/// <summary>
		/// Backing fields for the three properties and the whole payload, filled by a constructor,
		/// a setter or ParseBinaryStream.
		/// </summary>
		TBool isActive;
		InstrumentManager.TrackingRate outputRate;
		InstrumentManager.TrackingMode mode;
		
		/// <summary>
		/// Flag if an tracking command is running
		/// </summary> 
		[DescriptionAttribute(null)]
		public TBool IsActive
		{
			get { return isActive; }
			set { isActive = value; }
		}
		
		/// <summary>
		/// Output rate for the tracking command
		/// </summary> 
		[DescriptionAttribute(null)]
		public InstrumentManager.TrackingRate OutputRate
		{
			get { return outputRate; }
			set { outputRate = value; }
		}
		
		/// <summary>
		/// Mode of the tracking
		/// </summary> 
		[DescriptionAttribute(null)]
		public InstrumentManager.TrackingMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}
		
		//******************************************************************************************************************
		public GetActiveTracking_Response()
		{
			// Defaults that stand until a setter or ParseBinaryStream replaces them: a new TBool,
			// Rate1 and IdleAngles.
			isActive = new TBool();
			outputRate = InstrumentManager.TrackingRate.Rate1;
			mode = InstrumentManager.TrackingMode.IdleAngles;
		}
		
		/// <summary>
		/// Arguments are stored as given, with no check on the enum values.
		/// </summary>
		public GetActiveTracking_Response(TBool isActive, InstrumentManager.TrackingRate outputRate, InstrumentManager.TrackingMode mode)
		{
			this.isActive = isActive;
			this.outputRate = outputRate;
			this.mode = mode;
		}

		//******************************************************************************************************************
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The flag writes itself through its DeviceValueType base, while the two enums
				// below go through WriteEnum, so each kind of field uses its own encoder.
				DeviceValueType s = (DeviceValueType)isActive;
				s.ToBinaryStream(writer);
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<InstrumentManager.TrackingRate>(outputRate, writer);
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<InstrumentManager.TrackingMode>(mode, writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

	  	//******************************************************************************************************************
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads must mirror the write order in ToBinaryStream: flag first, then rate, then
				// mode.
				Globals.UnPack<TBool>(reader, out isActive);
				// The value from ReadEnum is cast back to the enum type before it is stored.
				outputRate = (InstrumentManager.TrackingRate)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<InstrumentManager.TrackingRate>(reader));
				mode = (InstrumentManager.TrackingMode)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<InstrumentManager.TrackingMode>(reader));

			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// If a later read throws, fields read before it have already been overwritten; the
				// status still falls back to NotParsed.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
