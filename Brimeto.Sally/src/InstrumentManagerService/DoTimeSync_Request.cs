/*
 * Defines the DoTimeSync request (function 12, interface 48), which carries four TBool flags for
 * pcs, edm, deflection and tracker. ToBinaryStream writes the flags in that fixed order, and
 * ParseBinaryStream unpacks them in the same order through Globals.UnPack, so the order of the
 * fields is the wire layout. Parsed becomes STATUS_OK after all four reads succeed, or
 * STATUS_FAILED if any read throws.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	[RequestAttribute]
	[Description("Time syncs the specified devices. In order for this to work the application must ensure that the devices already are in a state where time sync is allowed")]
	public class DoTimeSync_Request : DeviceRequest<DoTimeSync_Request>
	{
		#region Variable definitions
		private TBool pcs;
		private TBool edm;
		private TBool deflection;
		private TBool tracker;

		#endregion Variable definitions

		#region Interface Id's
		public const byte Id = 12;
		#endregion

		#region Constructors
		public DoTimeSync_Request()
		{
			// Every flag defaults to false, so a request built with the parameterless constructor
			// sends four false flags.
			pcs = new TBool(false);
			edm = new TBool(false);
			deflection = new TBool(false);
			tracker = new TBool(false);
		}
		public DoTimeSync_Request(TBool pcs, TBool edm, TBool deflection, TBool tracker)
		{
			this.pcs = pcs;
			this.edm = edm;
			this.deflection = deflection;
			this.tracker = tracker;
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Description(null) gives these flag properties no descriptive text.
		/// </summary>
		[Description(null)]
		public TBool Pcs
		{
			get
			{
				return pcs;
			}

			set
			{
				pcs = value;
			}
		}

		[Description(null)]
		public TBool Edm
		{
			get
			{
				return edm;
			}

			set
			{
				edm = value;
			}
		}

		[Description(null)]
		public TBool Deflection
		{
			get
			{
				return deflection;
			}

			set
			{
				deflection = value;
			}
		}

		[Description(null)]
		public TBool Tracker
		{
			get
			{
				return tracker;
			}

			set
			{
				tracker = value;
			}
		}

		#endregion Properties

		#region DeviceInterface Specials
		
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
				return 12;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "DoTimeSync";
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
				return (TU16)0;
			}
		}
		#endregion


		#region Overrides

		/// <summary>
		/// Order matters: if two calls here are swapped without the same swap in ParseBinaryStream,
		/// the parser assigns flags to the wrong fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Serialize custom type Brimeto.Types.TBool
				pcs.ToBinaryStream(writer);

				// Serialize custom type Brimeto.Types.TBool
				edm.ToBinaryStream(writer);

				// Serialize custom type Brimeto.Types.TBool
				deflection.ToBinaryStream(writer);

				// Serialize custom type Brimeto.Types.TBool
				tracker.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Overwrites the fields one by one, so if a later unpack throws, the fields read before it
		/// keep their new values.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Deserialize custom type Brimeto.Types.TBool
				Globals.UnPack(reader, out pcs);

				// Deserialize custom type Brimeto.Types.TBool
				Globals.UnPack(reader, out edm);

				// Deserialize custom type Brimeto.Types.TBool
				Globals.UnPack(reader, out deflection);

				// Deserialize custom type Brimeto.Types.TBool
				Globals.UnPack(reader, out tracker);
				// Reached only after all four unpacks succeed.
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}
}
