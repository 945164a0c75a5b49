/*
 * Carries the reply to function 17, CalcFineAngle, on interface 12, and shares the request type's
 * id, name and interface. Its payload is a FineData followed by a SensorRow. ToBinaryStream writes
 * them in that order and ParseBinaryStream unpacks them in the same order, so the two methods must
 * stay in step.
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
	public class CalcFineAngle_Response : DeviceResponse<CalcFineAngle_Response>
	{
		public const byte Id = 17;
		FineData fineResult;
		SensorRow line;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public CalcFineAngle_Response ()
		{
		    // The dummy constructor creates a FineData and a SensorRow, so ToBinaryStream has
		    // objects to call on before any parse has run.
		    fineResult = new FineData();
		    line = new SensorRow();
		}

		public CalcFineAngle_Response (FineData fineResult, SensorRow line)
		{
		    this.fineResult = fineResult;
		    this.line = line;
		}
		#endregion

		#region Attributes
		[Description("")]
		public FineData FineResult
		{
		    get
			{
			    return fineResult;
			}
		    set
			{
				fineResult = value;
			}
		}
		
		[Description("")]
		public SensorRow Line
		{
		    get
			{
			    return line;
			}
		    set
			{
				line = value;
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
				// FineData goes first; ParseBinaryStream unpacks fineResult before line, and
				// swapping either side alone would misread every following byte.
				fineResult.ToBinaryStream(writer);
				line.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out fineResult);
				Globals.UnPack(reader, out line);
			    // Reached only after both fields were unpacked. If the second unpack throws,
			    // fineResult already holds the newly read value while Parsed becomes Failed.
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
