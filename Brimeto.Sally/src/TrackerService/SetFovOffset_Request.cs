namespace Brimeto.Sally.TrackerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[RequestAttribute()]
	[Description("Makes it possible to displace a frame. This is used when compensating for reflex artifacts caused by telescope movement ")]
	public class SetFovOffset_Request: DeviceRequest<SetFovOffset_Request>
	{
		public const byte Id = 29;

		TS16 columnOffset;
		TS16 rowOffset;

		public SetFovOffset_Request()
		{
			columnOffset = new TS16();
			rowOffset = new TS16();
		}

		public SetFovOffset_Request(TS16 columnOffset, TS16 rowOffset)
		{
			this.columnOffset = columnOffset;
			this.rowOffset = rowOffset;
		}

		/// <summary>
		/// Positive and negative values are both accepted as TS16, and this class does not limit
		/// how far from the center the frame may be shifted.
		/// </summary>
		[Description("Offset from center position of fov expressed in (physical) sensor columns")]
		public TS16 ColumnOffset
		{
			get { return columnOffset;; }
			set { columnOffset=value; }
		}

		[Description("Offset from centerpos of fov expressed in (physical) sensor rows")]
		public TS16 RowOffset
		{
			get { return rowOffset;; }
			set { rowOffset=value; }
		}

		[DefaultValue(false)]
		public override Boolean IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetFovOffset"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 45; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Column is written before row, and ParseBinaryStream relies on the same order, so
				// swapping only one side exchanges the two offsets when decoded.
				columnOffset.ToBinaryStream(writer);
				rowOffset.ToBinaryStream(writer);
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
				Globals.UnPack<TS16>(reader, out columnOffset);
				Globals.UnPack<TS16>(reader, out rowOffset);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
