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
	[Request]
	public class DafneSenderFireDelayRoll_Request: DeviceRequest<DafneSenderFireDelayRoll_Request>
	{
		#region [ Constants ]

		/// <summary>
		/// Must match DafneSenderFireDelayRoll_Response.Id and the value returned by Func_Id.
		/// </summary>
		public const byte Id = 36;

		#endregion
		#region [ Data members ]

		private TBool doRoll;

		#endregion
		#region [ Construct/Destruct ]

		public DafneSenderFireDelayRoll_Request()
		{ 		
			// A default TBool is sent unless DoRoll is set, so the state this constructor requests
			// depends on the default value of TBool.
			doRoll = new TBool();
		}

		/// <summary>
		/// The value is stored as given; a null makes ToBinaryStream throw.
		/// </summary>
		public DafneSenderFireDelayRoll_Request(TBool doRoll)
		{ 
			this.doRoll = doRoll;
		}

		#endregion
		#region [ Properties ]

		/// <summary>
		/// True to switch on rolling delay of sender fire trigger.
		/// </summary>
		[Description("True to switch on rolling delay of sender fire trigger.")]
		public TBool DoRoll
		{
			get { return doRoll; }
			set { doRoll = value; }		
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
		/// The single flag is the whole payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				doRoll.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}		
		}

		/// <summary>
		/// The flag is read back with the same TBool encoding that ToBinaryStream uses.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Normal parsing
				Brimeto.Types.Globals.UnPack(reader, out doRoll);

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
