/*
 * Models the reply to function 26, TestSensors, on interface 12, carrying a CcdSensor and a TBool.
 * ToBinaryStream writes the sensor in CalrivoSerializeRoot's enum form and then the TBool through
 * its own ToBinaryStream. ParseBinaryStream reads them in the same order, using Globals.UnPack for
 * the TBool, and Parsed records whether both reads succeeded.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	[Brimeto.Types.Response]
	public class TestSensors_Response : DeviceResponse<TestSensors_Response>
	{
		public const byte Id = 26;
		CcdSensor sensor;
		TBool ok;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public TestSensors_Response ()
		{
		    // Defaults are Vertical2 and a new TBool, so the object can be written before anything
		    // is parsed into it.
		    sensor = CcdSensor.Vertical2;
		    ok = new TBool();
		}

		public TestSensors_Response (CcdSensor sensor, TBool ok)
		{
		    this.sensor = sensor;
		    this.ok = ok;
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
		
		[Description("")]
		public TBool Ok
		{
		    get
			{
			    return ok;
			}
		    set
			{
				ok = value;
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
		public override void ToBinaryStream(BinaryWriter writer)
		{
		    try
			{
                // The sensor precedes ok on the wire; ParseBinaryStream reads in this order, and
                // swapping one side alone would misread both fields.
                CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
				ok.ToBinaryStream(writer);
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
				// If this unpack throws, sensor already holds the newly read value while Parsed is
				// set to Failed.
				Globals.UnPack(reader, out ok);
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
