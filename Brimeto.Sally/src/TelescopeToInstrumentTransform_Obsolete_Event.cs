/*
 * Defines a client-originated event, identified by interface id 38 and event id 1, that carries a
 * single TransformParams value. ToBinaryStream writes that one value, and ParseBinaryStream reads
 * it back in the same layout, setting Parsed to OK or ERROR and rethrowing any failure.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally
{
	namespace CoordTransform
	{
	    using Sally = global::Brimeto.Sally; // Sally.X names the interface Brimeto.Sally.X, not Brimeto.Sally.Sally.X
		[ClientEvent()]
		public class TelescopeToInstrumentTransform_Obsolete_Event : DeviceEventFromClient<TelescopeToInstrumentTransform_Obsolete_Event>
		{
			public const byte Id = 1;
			public TelescopeToInstrumentTransform_Obsolete_Event()
			{
				this.transformParams = new Sally.CameraS.TransformParams();
			}

			public TelescopeToInstrumentTransform_Obsolete_Event(Sally.CameraS.TransformParams transformParams)
			{
				this.transformParams = transformParams;
			}

			private CameraS.TransformParams transformParams;
			[Description(null)]
			public CameraS.TransformParams TransformParams
			{
				get { return this.transformParams; }
				set { this.transformParams = value; }
			}

			#region implementation of DeviceMsgBase
			[Browsable(false)]
			public override byte Func_Id { get { return Id; } }

			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override string Func_Name { get { return "TelescopeToInstrumentTransform_Obsolete"; } }

			/// <summary>
			/// This is interface 38, not the 54 used by the calibration events, so Id 1 here does
			/// not collide with the collimation event's Id 1.
			/// </summary>
			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 38; } }

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					transformParams.ToBinaryStream(writer);
				}
				catch
				{
					throw;
				}
			}
			
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// The out argument replaces the value built in the constructor. If reading
					// throws, the catch marks Parsed as PARSED_ERROR before rethrowing.
					Globals.UnPack(reader, out transformParams);
					Parsed = ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed = ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
	}
}
