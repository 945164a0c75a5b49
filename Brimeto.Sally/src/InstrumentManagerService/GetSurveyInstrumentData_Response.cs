/*
 * Holds the instrument's accuracy specification returned for message 27. It has four
 * MeasurePrecision values followed by four TD64 values for minimum range, maximum range,
 * wavelength and group refraction index. ToBinaryStream writes the eight fields in declaration
 * order, and ParseBinaryStream reads them back in that same order, so this order is the wire
 * format itself. Adding, removing or reordering a field means changing both methods and both
 * constructors together.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally;

	/// <summary>
	/// Returns specification data about the accuracy of the instrument
	/// </summary>
	[Description("Returns specification data about the accuracy of the instrument")]
	[Brimeto.Types.ResponseAttribute]
	public class GetSurveyInstrumentData_Response : DeviceResponse<GetSurveyInstrumentData_Response> 
	{
		/// <summary>
		/// Response type Id
		/// </summary>
		public const byte Id = (byte)27; //Hex: 0X1B
		
		/// <summary>
		/// First of the four MeasurePrecision values. They take the first four payload slots in
		/// this order: drPrecision, prismPrecision, drTrackingPrecision, prismTrackingPrecision.
		/// </summary>
		private Brimeto.Sally.InstrumentManager.MeasurePrecision drPrecision;
		
		private Brimeto.Sally.InstrumentManager.MeasurePrecision prismPrecision;
		
		private Brimeto.Sally.InstrumentManager.MeasurePrecision drTrackingPrecision;
		
		private Brimeto.Sally.InstrumentManager.MeasurePrecision prismTrackingPrecision;
		
		/// <summary>
		/// The four TD64 values follow the precision values on the wire. The names give metres for
		/// the range limits and nanometres for the wavelength.
		/// </summary>
		private TD64 drMinRangeInMeter;
		
		private TD64 drMaxRangeInMeter;
		
		private TD64 wavelengthInNanoMeter;
		
		private TD64 groupRefractionIndex;
	
	    /// <summary>
	    /// Fills every field with a fresh instance, so a response created empty can still be
	    /// serialised field by field.
	    /// </summary>
	    public GetSurveyInstrumentData_Response()
	    {
			drPrecision = new Brimeto.Sally.InstrumentManager.MeasurePrecision();
			prismPrecision = new Brimeto.Sally.InstrumentManager.MeasurePrecision();
			drTrackingPrecision = new Brimeto.Sally.InstrumentManager.MeasurePrecision();
			prismTrackingPrecision = new Brimeto.Sally.InstrumentManager.MeasurePrecision();
			drMinRangeInMeter = new TD64();
			drMaxRangeInMeter = new TD64();
			wavelengthInNanoMeter = new TD64();
			groupRefractionIndex = new TD64();
	    }
		
		/// <summary>
		/// Takes the eight values in wire order and stores them without checks. The range limits
		/// are not compared, so a minimum above the maximum is accepted as given.
		/// </summary>
		public GetSurveyInstrumentData_Response(Brimeto.Sally.InstrumentManager.MeasurePrecision drPrecision
					, Brimeto.Sally.InstrumentManager.MeasurePrecision prismPrecision
					, Brimeto.Sally.InstrumentManager.MeasurePrecision drTrackingPrecision
					, Brimeto.Sally.InstrumentManager.MeasurePrecision prismTrackingPrecision
					, TD64 drMinRangeInMeter
					, TD64 drMaxRangeInMeter
					, TD64 wavelengthInNanoMeter
					, TD64 groupRefractionIndex
					)
		{
			this.drPrecision = drPrecision;
			this.prismPrecision = prismPrecision;
			this.drTrackingPrecision = drTrackingPrecision;
			this.prismTrackingPrecision = prismTrackingPrecision;
			this.drMinRangeInMeter = drMinRangeInMeter;
			this.drMaxRangeInMeter = drMaxRangeInMeter;
			this.wavelengthInNanoMeter = wavelengthInNanoMeter;
			this.groupRefractionIndex = groupRefractionIndex;
		}

		[Description(null)]
		public Brimeto.Sally.InstrumentManager.MeasurePrecision DrPrecision {
			get { return drPrecision; }
			set { drPrecision = value; }
		}

		[Description(null)]
		public Brimeto.Sally.InstrumentManager.MeasurePrecision PrismPrecision {
			get { return prismPrecision; }
			set { prismPrecision = value; }
		}

		[Description(null)]
		public Brimeto.Sally.InstrumentManager.MeasurePrecision DrTrackingPrecision {
			get { return drTrackingPrecision; }
			set { drTrackingPrecision = value; }
		}

		[Description(null)]
		public Brimeto.Sally.InstrumentManager.MeasurePrecision PrismTrackingPrecision {
			get { return prismTrackingPrecision; }
			set { prismTrackingPrecision = value; }
		}

		[Description(null)]
		public TD64 DrMinRangeInMeter {
			get { return drMinRangeInMeter; }
			set { drMinRangeInMeter = value; }
		}

		[Description(null)]
		public TD64 DrMaxRangeInMeter {
			get { return drMaxRangeInMeter; }
			set { drMaxRangeInMeter = value; }
		}

		[Description(null)]
		public TD64 WavelengthInNanoMeter {
			get { return wavelengthInNanoMeter; }
			set { wavelengthInNanoMeter = value; }
		}

		/// <summary>
		/// The Description gives a formula in w, but the class only transports the resulting
		/// number. Nothing here computes or checks it.
		/// </summary>
		[Description("Ng = 287.6155 + 3 * (1.6288/w^2) + 5 * (0.0136/w^4)")]
		public TD64 GroupRefractionIndex {
			get { return groupRefractionIndex; }
			set { groupRefractionIndex = value; }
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
		        return 27;
		    }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
		    get
		    {
		        return "GetSurveyInstrumentData";
		    }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
		    get
		    {
		        return 48;
		    }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
		    get
		    {
		        return TU16.MinValue;
		    }
		}
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
	    {
	    	try
	    	{
				// Write order is the four precisions, then min range, max range, wavelength and
				// refraction index. For example, swapping the two range lines here but not in
				// ParseBinaryStream would make a reader store the maximum in drMinRangeInMeter.
				drPrecision.ToBinaryStream(writer);
				prismPrecision.ToBinaryStream(writer);
				drTrackingPrecision.ToBinaryStream(writer);
				prismTrackingPrecision.ToBinaryStream(writer);
				drMinRangeInMeter.ToBinaryStream(writer);
				drMaxRangeInMeter.ToBinaryStream(writer);
				wavelengthInNanoMeter.ToBinaryStream(writer);
				groupRefractionIndex.ToBinaryStream(writer);
	    	}
	    	catch(System.Exception e)
	    	{
	    		throw;
	    	}
	    }
	    
	    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	    {
	    	try
	    	{
				// Reads in exactly the order ToBinaryStream writes. Each UnPack takes one value
				// from reader and assigns it straight to the field through out.
				Globals.UnPack<Brimeto.Sally.InstrumentManager.MeasurePrecision>(reader, out drPrecision);
				Globals.UnPack<Brimeto.Sally.InstrumentManager.MeasurePrecision>(reader, out prismPrecision);
				Globals.UnPack<Brimeto.Sally.InstrumentManager.MeasurePrecision>(reader, out drTrackingPrecision);
				Globals.UnPack<Brimeto.Sally.InstrumentManager.MeasurePrecision>(reader, out prismTrackingPrecision);
				Globals.UnPack<TD64>(reader, out drMinRangeInMeter);
				Globals.UnPack<TD64>(reader, out drMaxRangeInMeter);
				Globals.UnPack<TD64>(reader, out wavelengthInNanoMeter);
				Globals.UnPack<TD64>(reader, out groupRefractionIndex);
				// Reached only when all eight reads succeed. A failure in any of them skips this
				// line, records ParseException and rethrows.
				Parsed = ParsedStatus.OK;
	    	}
	    	catch(System.Exception e)
	    	{
				Parsed = ParsedStatus.ParseException;
	    		throw;
	    	}
	    }
	}
	
}
