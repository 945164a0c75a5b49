using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.GenericFirmwareUpdate
{
	/******************************************************************************
	/ Request Function
	/
	/ <summary> This command returns the status, the current state of the device.
	/ </summary/
	/*****************************************************************************/
	[Description("This command returns the status, the current state of the device."), Request()]
	public class GetStatus_Request : DeviceRequest<GetStatus_Request>
	{
		// Function's Class Data Member.
		public const byte Id = 1;
		// Public Contructors.
		public GetStatus_Request()
			: base()
		{
		}

		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 1; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "GetStatus"; } }

		/// <summary>
		/// Every firmware update message uses interface 35, and each request carries the same
		/// Func_Id and Func_Name as its response. When one side changes, the other must follow.
		/// </summary>
		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }


		// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// GetStatus carries no fields, so no payload bytes are written.
			try
			{
			}
			catch (Exception ex)
			{
				// A bare throw rethrows the same exception with its stack trace intact; the catch
				// adds no handling.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// No bytes are read here, so parsing reports success for any input.
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				// Parsed turns to ParsedFailed before the rethrow, so a caller catching the
				// exception can still read the status.
				throw;
			}
		}
	}

	/******************************************************************************
	/ Response Function
	/
	/ <summary> This command returns the status, the current state of the device.
	/ </summary/
	/*****************************************************************************/
	[Description("This command returns the status, the current state of the device."), Response()]
	public class GetStatus_Response : DeviceResponse<GetStatus_Response>
	{

	// Function's Class Data Member.
		public const byte Id = 1;
		/// <summary>
		/// Wire order is block size, flash layout, active binary, then version string, and both
		/// stream methods follow it.
		/// </summary>
		TU32 maxBlockSize;
		FlashMemoryLayout flashMemoryLayout;
		ActiveBinary activeBinary;
		TStringA firmwareVersion;

	// Public Contructors.
		public GetStatus_Response()
			: base()
		{
			maxBlockSize = new TU32();
			// Until a reply is parsed these read Stm32F205Original and Application, which look the
			// same as values a device really sent.
			flashMemoryLayout = FlashMemoryLayout.Stm32F205Original;
			activeBinary = ActiveBinary.Application;
			firmwareVersion = new TStringA();
		}

		public GetStatus_Response(TU32 maxBlockSize, FlashMemoryLayout flashMemoryLayout, ActiveBinary activeBinary, TStringA firmwareVersion)
			: base()
		{
			this.maxBlockSize = maxBlockSize;
			this.flashMemoryLayout = flashMemoryLayout;
			this.activeBinary = activeBinary;
			this.firmwareVersion = firmwareVersion;
		}

	// Public Class Properties.
		/// <summary> Indicates the largest block of TBLOB data this devices can receive and write to flash.
		/// </summary>
		[Description("Indicates the largest block of TBLOB data this devices can receive and write to flash.")]
		public TU32 MaxBlockSize
		{
			// Each Write_Request Data block is bounded by this value; nothing in Write_Request
			// enforces it.
			get { return maxBlockSize; }
			set { maxBlockSize = value; }
		}

		/// <summary> Indicate the type and layout of the flash memory.
		/// </summary>
		[Description("Indicate the type and layout of the flash memory.")]
		public FlashMemoryLayout FlashMemoryLayout
		{
			get { return flashMemoryLayout; }
			set { flashMemoryLayout = value; }
		}

		/// <summary> Indicates the currently executing binary.
		/// </summary>
		[Description("Indicates the currently executing binary.")]
		public ActiveBinary ActiveBinary
		{
			get { return activeBinary; }
			set { activeBinary = value; }
		}

		/// <summary> The version string
		/// </summary>
		[Description("The version string")]
		public TStringA FirmwareVersion
		{
			get { return firmwareVersion; }
			set { firmwareVersion = value; }
		}


		/// <summary>
		/// Func_Id 1 and interface 35 match GetStatus_Request, pairing the reply with it.
		/// </summary>
		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 1; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "GetStatus"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				maxBlockSize.ToBinaryStream(writer);
				// Enums go through WriteEnum rather than their own ToBinaryStream, so their width
				// on the wire is set by CalrivoSerializeRoot.
				CalrivoSerializeRoot.WriteEnum<FlashMemoryLayout>(flashMemoryLayout, writer);
				CalrivoSerializeRoot.WriteEnum<ActiveBinary>(activeBinary, writer);
				firmwareVersion.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				// A bare throw keeps the original stack trace; fields written before the failure
				// are already in the writer.
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out maxBlockSize);
				// The two enums are read in the order they were written. Swapping them would
				// assign the layout value to the active binary and the other way round.
				flashMemoryLayout = (FlashMemoryLayout)CalrivoSerializeRoot.ReadEnum<FlashMemoryLayout>(reader);
				activeBinary = (ActiveBinary)CalrivoSerializeRoot.ReadEnum<ActiveBinary>(reader);
				Globals.UnPack(reader, out firmwareVersion);
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				// Fields read before the failure keep their new values; Parsed turns to
				// ParsedFailed and the exception still reaches the caller.
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Request Function
	/
	/ <summary> This deletes the selected area.
	/ </summary/
	/*****************************************************************************/
	[Description("This deletes the selected area."), Request()]
	public class Delete_Request : DeviceRequest<Delete_Request>
	{
		// Function's Class Data Member.
		public const byte Id = 2;
		ActiveFlashArea flashArea;
		// Public Contructors.
		public Delete_Request()
			: base()
		{
			// A default-constructed request selects the BootLoader area, so FlashArea must be set
			// whenever another area is meant.
			flashArea = ActiveFlashArea.BootLoader;
		}

		public Delete_Request(ActiveFlashArea flashArea)
			: base()
		{
			this.flashArea = flashArea;
		}

		/// <summary> The area to be deleted.
		/// </summary>
		[Description("The area to be deleted.")]
		public ActiveFlashArea FlashArea
		{
			get { return flashArea; }
			set { flashArea = value; }
		}

		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 2; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "Delete"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		/// <summary>
		/// Delete is the only firmware update message here with a nonzero default timeout, 10000;
		/// request and response keep the same value.
		/// </summary>
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 10000; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }


		// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The area enum is the whole payload.
				CalrivoSerializeRoot.WriteEnum<ActiveFlashArea>(flashArea, writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				flashArea = (ActiveFlashArea)CalrivoSerializeRoot.ReadEnum<ActiveFlashArea>(reader);
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Response Function
	/
	/ <summary> This deletes the selected area.
	/ </summary/
	/*****************************************************************************/
	[Description("This deletes the selected area."), Response()]
	public class Delete_Response : DeviceResponse<Delete_Response>
	{

	// Function's Class Data Member.
		public const byte Id = 2;
	// Public Contructors.
		public Delete_Response()
			: base()
		{
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 2; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "Delete"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 10000; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The reply carries no fields, so it confirms only that an answer arrived, not
				// which area was deleted.
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Request Function
	/
	/*****************************************************************************/
	[Request()]
	public class Write_Request : DeviceRequest<Write_Request>
	{
		// Function's Class Data Member.
		public const byte Id = 3;
		/// <summary>
		/// Wire order is the data blob, base address, checksum, then flash area. ParseBinaryStream
		/// reads in the same order, so the two must change together.
		/// </summary>
		TBlob data;
		TU32 baseAddress;
		TU32 csum;
		ActiveFlashArea flashArea;
		// Public Contructors.
		public Write_Request()
			: base()
		{
			data = new TBlob();
			baseAddress = new TU32();
			csum = new TU32();
			// As in Delete_Request, the default area is BootLoader, and base address and checksum
			// start as fresh TU32 values.
			flashArea = ActiveFlashArea.BootLoader;
		}

		public Write_Request(TBlob data, TU32 baseAddress, TU32 csum, ActiveFlashArea flashArea)
			: base()
		{
			this.data = data;
			this.baseAddress = baseAddress;
			// Nothing here computes Csum or checks it against Data, so the caller has to supply a
			// checksum that matches the blob being sent.
			this.csum = csum;
			this.flashArea = flashArea;
		}

		/// <summary> A packet of bytes to be written at address BaseAddress.
		/// </summary>
		[Description("A packet of bytes to be written at address BaseAddress.")]
		public TBlob Data
		{
			get { return data; }
			set { data = value; }
		}

		/// <summary> The base address of the write operation.
		/// </summary>
		[Description("The base address of the write operation.")]
		public TU32 BaseAddress
		{
			get { return baseAddress; }
			set { baseAddress = value; }
		}

		/// <summary> The checksum of the Data sent.
		/// </summary>
		[Description("The checksum of the Data sent.")]
		public TU32 Csum
		{
			get { return csum; }
			set { csum = value; }
		}

		/// <summary> The area to be written.
		/// </summary>
		[Description("The area to be written.")]
		public ActiveFlashArea FlashArea
		{
			get { return flashArea; }
			set { flashArea = value; }
		}

		/// <summary>
		/// Function id 3 here is also used by GetHeapStatus on interface 42; only the interface id
		/// tells the two apart.
		/// </summary>
		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 3; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "Write"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		/// <summary>
		/// Write keeps a default timeout of 0, unlike Delete's 10000.
		/// </summary>
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }


		// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				data.ToBinaryStream(writer);
				baseAddress.ToBinaryStream(writer);
				csum.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<ActiveFlashArea>(flashArea, writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// If UnPack of Data fails, address, checksum and area keep their previous values.
				Globals.UnPack(reader, out data);
				Globals.UnPack(reader, out baseAddress);
				Globals.UnPack(reader, out csum);
				flashArea = (ActiveFlashArea)CalrivoSerializeRoot.ReadEnum<ActiveFlashArea>(reader);
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Response Function
	/
	/*****************************************************************************/
	[Response()]
	public class Write_Response : DeviceResponse<Write_Response>
	{

	// Function's Class Data Member.
		public const byte Id = 3;
	// Public Contructors.
		public Write_Response()
			: base()
		{
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 3; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "Write"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The reply carries no fields, so a parsed Write_Response says nothing about the
				// block beyond its arrival.
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Request Function
	/
	/ <summary> Reboot the device.
	/ </summary/
	/*****************************************************************************/
	[Description("Reboot the device."), Request()]
	public class Reboot_Request : DeviceRequest<Reboot_Request>
	{

	// Function's Class Data Member.
		public const byte Id = 4;
	// Public Contructors.
		public Reboot_Request()
			: base()
		{
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 4; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "Reboot"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reboot carries no payload either way; parsing reads no bytes and always
				// succeeds.
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Response Function
	/
	/ <summary> Reboot the device.
	/ </summary/
	/*****************************************************************************/
	[Description("Reboot the device."), Response()]
	public class Reboot_Response : DeviceResponse<Reboot_Response>
	{

	// Function's Class Data Member.
		public const byte Id = 4;
	// Public Contructors.
		public Reboot_Response()
			: base()
		{
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 4; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "Reboot"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The reply has no payload, so parsing reads nothing and always reports success.
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Request Function
	/
	/ <summary> This deletes the current binary and reboots.
	/ </summary/
	/*****************************************************************************/
	[Description("This deletes the current binary and reboots."), Request()]
	public class DeleteAndReboot_Request : DeviceRequest<DeleteAndReboot_Request>
	{

	// Function's Class Data Member.
		public const byte Id = 5;
	// Public Contructors.
		public DeleteAndReboot_Request()
			: base()
		{
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 5; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "DeleteAndReboot"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		/// <summary>
		/// Although this request deletes the binary, its default timeout is 0, not the 10000 used
		/// by Delete.
		/// </summary>
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// No bytes are read, so parsing always succeeds.
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Response Function
	/
	/ <summary> This deletes the current binary and reboots.
	/ </summary/
	/*****************************************************************************/
	[Description("This deletes the current binary and reboots."), Response()]
	public class DeleteAndReboot_Response : DeviceResponse<DeleteAndReboot_Response>
	{

	// Function's Class Data Member.
		public const byte Id = 5;
	// Public Contructors.
		public DeleteAndReboot_Response()
			: base()
		{
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 5; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "DeleteAndReboot"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The reply carries no fields; parsing reads nothing and always succeeds.
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Request Function
	/
	/*****************************************************************************/
	[Request()]
	public class GetCheckSum_Request : DeviceRequest<GetCheckSum_Request>
	{
		// Function's Class Data Member.
		public const byte Id = 6;
		ActiveFlashArea flashArea;
		// Public Contructors.
		public GetCheckSum_Request()
			: base()
		{
			// Default area is BootLoader, as in Delete_Request and Write_Request.
			flashArea = ActiveFlashArea.BootLoader;
		}

		public GetCheckSum_Request(ActiveFlashArea flashArea)
			: base()
		{
			this.flashArea = flashArea;
		}

		/// <summary> The flash area for the checksum
		/// </summary>
		[Description("The flash area for the checksum")]
		public ActiveFlashArea FlashArea
		{
			get { return flashArea; }
			set { flashArea = value; }
		}

		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 6; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "GetCheckSum"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }


		// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The area enum is the only payload, written through the same WriteEnum as in
				// Delete and Write.
				CalrivoSerializeRoot.WriteEnum<ActiveFlashArea>(flashArea, writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				flashArea = (ActiveFlashArea)CalrivoSerializeRoot.ReadEnum<ActiveFlashArea>(reader);
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}

	/******************************************************************************
	/ Response Function
	/
	/*****************************************************************************/
	[Response()]
	public class GetCheckSum_Response : DeviceResponse<GetCheckSum_Response>
	{

	// Function's Class Data Member.
		public const byte Id = 6;
		/// <summary>
		/// The reply does not echo the flash area, so the caller must keep the request's FlashArea
		/// to know which area this checksum covers.
		/// </summary>
		TU32 checkSum;

	// Public Contructors.
		public GetCheckSum_Response()
			: base()
		{
			// Until parsed, CheckSum holds a fresh TU32 rather than any value read from the
			// device.
			checkSum = new TU32();
		}

		public GetCheckSum_Response(TU32 checkSum)
			: base()
		{
			this.checkSum = checkSum;
		}

	// Public Class Properties.
		/// <summary> The Checksum of the selected flasharea
		/// </summary>
		[Description("The Checksum of the selected flasharea")]
		public TU32 CheckSum
		{
			get { return checkSum; }
			set { checkSum = value; }
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 6; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "GetCheckSum"; } }

		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 35; } }

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }



	// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				checkSum.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out checkSum);
				Parsed = ParsedStatus.ParsedSuccessfully;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
		}
	}
}
