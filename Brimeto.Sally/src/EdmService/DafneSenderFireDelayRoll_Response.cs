namespace Brimeto.Sally.EdmService
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Brimeto.Types;
	using Brimeto.Types.Devices;


	// Class Defines
	/// <summary>
	/// Normally is Dafne FPGA rolling a sequence with increasing delay of fire pulse from 0  to 2ns.
	/// This to smooth out cycle error generated from unlinearities ADC sampling channel.
	/// Since this feature can generate problem for production tools this request gives the possibility to switch the rolling off.
	/// </summary>
	[Description("Normally is Dafne FPGA rolling a sequence with increasing delay of fire pulse from 0  to 2ns.\nThis to smooth out cycle error generated from unlinearities ADC sampling channel.\nSince this feature can generate problem for production tools this request gives the possibility to switch the rolling off.")]
	[Response]
	public class DafneSenderFireDelayRoll_Response: DeviceResponse<DafneSenderFireDelayRoll_Response>
	{
		#region [ Constants ]

		/// <summary>
		/// Pairs with DafneSenderFireDelayRoll_Request; the response confirms the switch without
		/// returning its state.
		/// </summary>
		public const byte Id = 36;

		#endregion
		#region [ Construct/Destruct ]

		public DafneSenderFireDelayRoll_Response()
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
				return 36;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get 
			{
				return "DafneSenderFireDelayRoll";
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

		/// <summary>
		/// The response has no payload, so nothing is written.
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
		/// Nothing is read, so parsing always succeeds unless assigning Parsed throws.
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
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
