/*
 * Defines request and response message pairs for firmware maintenance on a device: updating a sub
 * controller, listing or deleting files in /firmware, querying a sub controller, setting a bank's
 * status, copying one bank to another, and reading the active bank. Each class reports a fixed
 * function id, name, interface id and default timeout, and a request and its response always
 * report the same id and name. ToBinaryStream writes the fields in declaration order, and
 * ParseBinaryStream reads them back in that same order, so the two methods of a class must change
 * together. Parsing sets Parsed to SUCCESS only after every field is read, and sets it to FAILED
 * before rethrowing any exception. Classes with no fields write nothing and parse straight to
 * success.
 */
using System;
using System.Collections.Generic;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.Mx35
{
	/// <summary>
	/// Sends a list of file names under function id 39; the matching response carries no fields, so
	/// only the outcome of the exchange comes back.
	/// </summary>
	[Request]
	public class FwUpdateSubController_Request : DeviceRequest<FwUpdateSubController_Request>
	{
		/// <summary>
		/// Func_Id returns the same literal 39 rather than reading this constant, so the two have
		/// to be kept equal by hand.
		/// </summary>
		public const byte Id = 39;

		/// <summary>
		/// The parameterless constructor sets this to an empty array, so a default-built request
		/// serializes an empty list without first being filled.
		/// </summary>
		private TArray<TStringA> fileNameList;

		public FwUpdateSubController_Request()
		{
			fileNameList = new TArray<TStringA>();
		}

		public FwUpdateSubController_Request(TArray<TStringA> fileNameList)
		{
			 this.fileNameList = fileNameList; 	
		}

		/// <summary>
		/// The property is typed TStringA[] while the field is TArray&lt;TStringA&gt;, so every get
		/// and set goes through a conversion between the two types.
		/// </summary>
		[Description("An array with file names necessary to update a sub controller.")]
		public TStringA[] FileNameList { get { return  fileNameList;} set { this.fileNameList = value ;} }

		/// <summary>
		/// Always false here; the DefaultValue(false) attribute matches it, so property grids show
		/// the value as unchanged.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		/// <summary>
		/// Hidden from property grids along with the name, interface id and timeout, since these
		/// are fixed per class and not user data.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id { get { return  39;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "FwUpdateSubController";}}

		/// <summary>
		/// Every class in this file returns 50 here.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		/// <summary>
		/// Zero for most pairs in this file; only the QuerySubController pair returns 10.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

		/// <summary>
		/// Writes the single field; ParseBinaryStream must read exactly this field back, or the two
		/// ends fall out of step.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				fileNameList.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				// A bare throw rethrows the same exception with its original stack trace, so
				// callers see where serialization really failed.
				throw;
			}
		}

		/// <summary>
		/// Reads fileNameList from the reader and records the outcome in Parsed; a failed read
		/// reaches the caller as the original exception.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				reader.UnPack(out fileNameList);
				// Set only after the read returns, so a read that throws never leaves Parsed at
				// SUCCESS.
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                // Recorded before rethrowing, so a caller that catches the exception can still
                // inspect Parsed afterwards.
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	/// <summary>
	/// Carries no fields: ToBinaryStream writes nothing and ParseBinaryStream consumes no bytes.
	/// </summary>
	[Response]
	public class FwUpdateSubController_Response : DeviceResponse<FwUpdateSubController_Response>
	{
		public const byte Id = 39;

		public FwUpdateSubController_Response()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  39;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "FwUpdateSubController";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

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

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				// Nothing is read, so this pair's response parses as a success whatever bytes
				// remain in the reader.
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	/// <summary>
	/// Serialized as Remove followed by Files; the matching response returns a file list for both
	/// the list and the delete case.
	/// </summary>
	[Request]
	[Description("This request can be used to list or delete files in the /firmware directory of the device.\nThe TBool argument \"Remove\" decides if files shall be delete.\nWith \"Remove\" set to false the \"Files\" list shall be empty to list all files in directory or include a wild card string to list a subset of files.\nWith \"Remove\" set to true the \"Files\" list shall include a wild card string to delete a subset of files or a list of filename to specific delete those files.\nE.g. Remove=true and \"Files\" list with one string \"*.*\" deletes all files in the /firmware directory.")]
	public class FirmwareFiles_Request : DeviceRequest<FirmwareFiles_Request>
	{
		public const byte Id = 44;

		private TBool remove;
		private TArray<TStringA> files;

		/// <summary>
		/// Both fields start non-null, so a request built this way can be serialized without
		/// setting either property first.
		/// </summary>
		public FirmwareFiles_Request()
		{
			remove = new TBool();
			files = new TArray<TStringA>();
		}

		/// <summary>
		/// Stores the given instances as they are, with no check of the Remove and Files
		/// combination the descriptions call for.
		/// </summary>
		public FirmwareFiles_Request(TBool remove, TArray<TStringA> files)
		{
			 this.remove = remove; this.files = files; 	
		}

		[Description("If true, deletes files covered by the argument list \"Files\".\nIf false, the request returns a list of files in the /firmware directory.\nIf argument list \"Files\" includes one wild card string a subset of files may be returned.")]
		public TBool Remove { get { return  remove;} set { this.remove = value ;} }

		[Description("If TBool argument \"Remove\" is false this list can be empty to make the request return a list of all files in the /firmware directory of the device.\nA wild card string may be added to the \"File\" list to make the request return a subset of files from the /firmware directory.\nE.g. \"*.bin\"\nIf TBool argument \"Remove\" is  true the argument list \"Files\" can include one wild card string indicate a subset of files to be deleted.\nOr it can include one or several file names to be specific deleted.")]
		public TStringA[] Files { get { return  files;} set { this.files = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  44;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "FirmwareFiles";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

		/// <summary>
		/// Writes Remove before Files; ParseBinaryStream reads in the same order, and swapping
		/// either side would misread the following bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				 remove.ToBinaryStream(writer); 				
				files.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				// The order must match ToBinaryStream: Remove first, then Files.
				reader.UnPack(out remove); 				
				reader.UnPack(out files);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                // If Remove was read but Files then fails, the new Remove is already stored while
                // Parsed reports FAILED.
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	/// <summary>
	/// Returns only a file list; Remove is not echoed back, so the caller must remember whether it
	/// asked for a listing or a deletion.
	/// </summary>
	[Response]
	[Description("This request can be used to list or delete files in the /firmware directory of the device.\nThe TBool argument \"Remove\" decides if files shall be delete.\nWith \"Remove\" set to false the \"Files\" list shall be empty to list all files in directory or include a wild card string to list a subset of files.\nWith \"Remove\" set to true the \"Files\" list shall include a wild card string to delete a subset of files or a list of filename to specific delete those files.\nE.g. Remove=true and \"Files\" list with one string \"*.*\" deletes all files in the /firmware directory.")]
	public class FirmwareFiles_Response : DeviceResponse<FirmwareFiles_Response>
	{
		public const byte Id = 44;

		private TArray<TStringA> files;

		/// <summary>
		/// An empty list here is also what a delete that leaves no files in /firmware reports, so
		/// an unparsed response and that reply look alike.
		/// </summary>
		public FirmwareFiles_Response()
		{
			files = new TArray<TStringA>();
		}

		public FirmwareFiles_Response(TArray<TStringA> files)
		{
			 this.files = files; 	
		}

		[Description("After a delete request this list include names of the files left in the /firmware directory after the request is done. If the list is empty no files are left.\nAfter a read request (Remove=false) the list include names of the files in /firmware directory, or the subset specified by a wild card string.")]
		public TStringA[] Files { get { return  files;} set { this.files = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  44;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "FirmwareFiles";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{						
				// The list is the whole payload; the parser below reads it back with UnPack.
				files.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				reader.UnPack(out files);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	/// <summary>
	/// The tags select which sub controller to ask; the response reports the binary it is running
	/// and its firmware version.
	/// </summary>
	[Request]
	public class QuerySubController_Request : DeviceRequest<QuerySubController_Request>
	{
		public const byte Id = 45;

		private TArray<TStringA> tags;

		public QuerySubController_Request()
		{
			tags = new TArray<TStringA>();
		}

		public QuerySubController_Request(TArray<TStringA> tags)
		{
			 this.tags = tags; 	
		}

		[Description("List of tag identifying which sub controller to query.")]
		public TStringA[] Tags { get { return  tags;} set { this.tags = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  45;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "QuerySubController";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		/// <summary>
		/// 10 here and in the response, the only nonzero default timeout in this file.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)10;}}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				tags.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				reader.UnPack(out tags);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	[Response]
	public class QuerySubController_Response : DeviceResponse<QuerySubController_Response>
	{
		public const byte Id = 45;

		/// <summary>
		/// The parameterless constructor sets this to Application, so a response that was never
		/// parsed still reports Application.
		/// </summary>
		private GenericFirmwareUpdate.ActiveBinary activeBinary;
		private TStringA firmwareVersion;

		public QuerySubController_Response()
		{
			activeBinary = GenericFirmwareUpdate.ActiveBinary.Application;
			firmwareVersion = new TStringA();
		}

		public QuerySubController_Response(GenericFirmwareUpdate.ActiveBinary activeBinary, TStringA firmwareVersion)
		{
			 this.activeBinary = activeBinary; this.firmwareVersion = firmwareVersion; 	
		}

		[Description("Indicates the currently executing binary.")]
		public GenericFirmwareUpdate.ActiveBinary ActiveBinary { get { return  activeBinary;} set { this.activeBinary = value ;} }

		[Description("Firmware version string")]
		public TStringA FirmwareVersion { get { return  firmwareVersion;} set { this.firmwareVersion = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  45;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "QuerySubController";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)10;}}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				// The enum goes first through WriteEnum, then the version string;
				// ParseBinaryStream reads them back with ReadEnum and UnPack in that order.
				CalrivoSerializeRoot.WriteEnum<GenericFirmwareUpdate.ActiveBinary>(activeBinary, writer); 				
				firmwareVersion.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				// The ReadEnum result is cast through object to the enum type; if the read throws,
				// the assignment does not happen and activeBinary keeps its earlier value.
				activeBinary = (GenericFirmwareUpdate.ActiveBinary)(object)ReadEnum<GenericFirmwareUpdate.ActiveBinary>(reader); 				
				reader.UnPack(out firmwareVersion);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	/// <summary>
	/// Sets the status of one bank; the status is encoded as an enum and the bank as a TU8, in that
	/// order.
	/// </summary>
	[Request]
	public class SetFwBankStatus_Request : DeviceRequest<SetFwBankStatus_Request>
	{
		public const byte Id = 48;

		/// <summary>
		/// Serialized with the WriteEnum helper rather than a ToBinaryStream call of its own, so
		/// its wire form follows that helper.
		/// </summary>
		private StatusDescription newStatus;
		private TU8 bank;

		public SetFwBankStatus_Request()
		{
			newStatus = new StatusDescription();
			bank = new TU8();
		}

		public SetFwBankStatus_Request(StatusDescription newStatus, TU8 bank)
		{
			 this.newStatus = newStatus; this.bank = bank; 	
		}

		[Description(null)]
		public StatusDescription NewStatus { get { return  newStatus;} set { this.newStatus = value ;} }

		/// <summary>
		/// The 0-or-1 range comes only from this description; the value is written as given.
		/// </summary>
		[Description("Which bank to modify (0 or 1).")]
		public TU8 Bank { get { return  bank;} set { this.bank = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  48;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "SetFwBankStatus";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				// Status first, then bank; the parser reads in the same order.
				CalrivoSerializeRoot.WriteEnum<StatusDescription>(newStatus, writer); 				
				bank.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				// If this read throws, bank is never read and keeps whatever it held before.
				newStatus = (StatusDescription)(object)ReadEnum<StatusDescription>(reader); 				
				reader.UnPack(out bank);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	[Response]
	public class SetFwBankStatus_Response : DeviceResponse<SetFwBankStatus_Response>
	{
		public const byte Id = 48;

		public SetFwBankStatus_Response()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  48;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "SetFwBankStatus";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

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

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	/// <summary>
	/// Source is written before destination, and ParseBinaryStream reads them in that order;
	/// swapping one side makes the reader take the source as the destination.
	/// </summary>
	[Description("Copy binary from one bank to another")]
	[Request]
	public class CopyFwBank_Request : DeviceRequest<CopyFwBank_Request>
	{
		public const byte Id = 49;

		private TU8 sourceBank;
		private TU8 destinationBank;

		/// <summary>
		/// Both banks start from a fresh TU8, so a default request serializes without either
		/// property being set.
		/// </summary>
		public CopyFwBank_Request()
		{
			sourceBank = new TU8();
			destinationBank = new TU8();
		}

		public CopyFwBank_Request(TU8 sourceBank, TU8 destinationBank)
		{
			 this.sourceBank = sourceBank; this.destinationBank = destinationBank; 	
		}

		[Description(null)]
		public TU8 SourceBank { get { return  sourceBank;} set { this.sourceBank = value ;} }

		[Description(null)]
		public TU8 DestinationBank { get { return  destinationBank;} set { this.destinationBank = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  49;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "CopyFwBank";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				sourceBank.ToBinaryStream(writer); 				
				destinationBank.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				reader.UnPack(out sourceBank); 				
				reader.UnPack(out destinationBank);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	[Description("Copy binary from one bank to another")]
	[Response]
	public class CopyFwBank_Response : DeviceResponse<CopyFwBank_Response>
	{
		public const byte Id = 49;

		public CopyFwBank_Response()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  49;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "CopyFwBank";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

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

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	/// <summary>
	/// Sends no payload under function id 1, unlike the other pairs here, which use ids 39 to 49;
	/// the answer comes back in GetActiveBank_Response.Bank.
	/// </summary>
	[Request]
	public class GetActiveBank_Request : DeviceRequest<GetActiveBank_Request>
	{
		public const byte Id = 1;

		public GetActiveBank_Request()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  1;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "GetActiveBank";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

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

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				// With no fields to read, this always reports success.
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}

	[Response]
	public class GetActiveBank_Response : DeviceResponse<GetActiveBank_Response>
	{
		public const byte Id = 1;

		/// <summary>
		/// The bank the running instance was loaded from, in the same TU8 form used for the bank
		/// numbers of SetFwBankStatus_Request and CopyFwBank_Request.
		/// </summary>
		private TU8 bank;

		public GetActiveBank_Response()
		{
			bank = new TU8();
		}

		public GetActiveBank_Response(TU8 bank)
		{
			 this.bank = bank; 	
		}

		[Description("What bank was the currently running instance loaded from")]
		public TU8 Bank { get { return  bank;} set { this.bank = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  1;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "GetActiveBank";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				bank.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				// The only field in the payload; a failed read leaves Parsed at FAILED and
				// rethrows.
				reader.UnPack(out bank);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}
}
