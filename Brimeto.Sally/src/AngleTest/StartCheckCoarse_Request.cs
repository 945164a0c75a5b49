/*
 * Carries the request for function 7, StartCheckCoarse, on interface 12, with two parameters: a
 * CcdSensor and a TU32 maximum difference. ToBinaryStream writes the sensor in
 * CalrivoSerializeRoot's enum form and then the TU32. ParseBinaryStream reads them back in that
 * same order, and Parsed ends as OK only when both reads succeed.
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
	public class StartCheckCoarse_Request : DeviceRequest<StartCheckCoarse_Request>
	{
		public const byte Id = 7;
		CcdSensor sensor;
		TU32 maxDiff;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public StartCheckCoarse_Request ()
		{
		    // Defaults are the Vertical2 sensor and a newly constructed TU32 for maxDiff.
		    sensor = CcdSensor.Vertical2;
		    maxDiff = new TU32();
		}

		public StartCheckCoarse_Request (CcdSensor sensor, TU32 maxDiff)
		{
		    this.sensor = sensor;
		    this.maxDiff = maxDiff;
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
		public TU32 MaxDiff
		{
		    get
			{
			    return maxDiff;
			}
		    set
			{
				maxDiff = value;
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
			    return 7;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "StartCheckCoarse";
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
                // The sensor is written before maxDiff. ParseBinaryStream depends on this order,
                // and reversing only one side would make each read the other's bytes.
                CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
				maxDiff.ToBinaryStream(writer);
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
				// If this read throws, sensor has already been replaced by the value just read,
				// while Parsed becomes Failed.
				Globals.UnPack(reader, out maxDiff);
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
