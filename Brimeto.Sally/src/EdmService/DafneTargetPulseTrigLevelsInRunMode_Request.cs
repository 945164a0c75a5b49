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
	[Request]
	public class DafneTargetPulseTrigLevelsInRunMode_Request: DeviceRequest<DafneTargetPulseTrigLevelsInRunMode_Request>
	{
		#region [ Constants ]

		/// <summary>
		/// Must equal the value returned by Func_Id, since both name the same function on the wire;
		/// the matching response class uses the same number.
		/// </summary>
		public const byte Id = 31;

		#endregion		
		#region [ Construct/Destruct ]

		public DafneTargetPulseTrigLevelsInRunMode_Request()
		{
		}

		#endregion

		#region [ Properties ]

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
				// Kept equal to Id; a request and its response are paired by this number together
				// with Func_InterfaceId.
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
				// Interface number shared by every request and response in this service, so it
				// must not differ between the two halves of a pair.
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

		/// <summary>
		/// The request has no payload, so nothing is written and the message consists of its header
		/// alone.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{

			try
			{
			}
			catch(Exception)
			{
				throw;
			}		
		}

		/// <summary>
		/// No fields are read, so parsing always succeeds and the count argument is ignored.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Status handling
				
				Parsed = ParsedStatus.Success;
			}
			catch(Exception)
			{
				// Parsed is marked Failed before rethrowing so a caller can tell a broken message
				// from one that was never parsed.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
