/*
 * Carries the request for function 26, TestSensors, on interface 12, naming one CcdSensor. The
 * response type for the same id carries a CcdSensor followed by a TBool. ParseBinaryStream sets
 * Parsed to OK once the sensor enum has been read, or to Failed if the read throws.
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
	public class TestSensors_Request : DeviceRequest<TestSensors_Request>
	{
		public const byte Id = 26;
		CcdSensor sensor;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public TestSensors_Request ()
		{
		    // Without an argument the sensor to test defaults to Vertical2.
		    sensor = CcdSensor.Vertical2;
		}

		public TestSensors_Request (CcdSensor sensor)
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
			    // Same number as Id, written again as a literal; both must match.
			    return 26;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "TestSensors";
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
		/// <summary>
		/// The payload is only the sensor, written in the enum form of CalrivoSerializeRoot, and
		/// ParseBinaryStream must read that same form.
		/// </summary>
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
                // ReadEnum's result is cast back to CcdSensor before it replaces the field; if the
                // read throws, the field keeps its previous sensor and Parsed becomes Failed.
                sensor = (CcdSensor) CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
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
