/*
 * Carries the request for function 17, CalcFineAngle, on interface 12, whose only payload is one
 * CcdSensor value. ToBinaryStream writes that value through CalrivoSerializeRoot's enum form.
 * ParseBinaryStream reads it back into the same field and sets Parsed to OK, or to Failed before
 * rethrowing.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	[Brimeto.Types.Request]
	public class CalcFineAngle_Request : DeviceRequest<CalcFineAngle_Request>
	{
		public const byte Id = 17;
		CcdSensor sensor;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public CalcFineAngle_Request ()
		{
		    // Without an argument the request names Vertical2, so a request sent unchanged targets
		    // that sensor.
		    sensor = CcdSensor.Vertical2;
		}

		public CalcFineAngle_Request (CcdSensor sensor)
		{
		    this.sensor = sensor;
		}
		#endregion

		#region Attributes
		[Description("")]
		public CcdSensor Sensor
		{
		    get
			{
			    return sensor;
			}
		    set
			{
				sensor = value;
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
			    // Repeats the literal of the Id constant instead of referring to it, so both must
			    // change together.
			    return 17;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "CalcFineAngle";
			}
        }
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
            get
			{
			    return 12;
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

		#region Methods
		public override void ToBinaryStream(BinaryWriter writer)
		{
		    try
			{
                CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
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
                sensor = (CcdSensor) CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
			    // OK is set only once the enum has been read; if ReadEnum throws, the assignment
			    // above never runs and sensor keeps its previous value.
			    Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
			    Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

}
