/*
 * Defines the wire messages of function interface 25 that read, store and clear permanent and
 * temporary device variables, plus two test variable types. Each message keeps its payload as
 * typed fields. ToBinaryStream writes those fields to a BinaryWriter in a fixed order, and
 * ParseBinaryStream reads them back in the same order through Globals.UnPack, then sets Parsed to
 * OK or FAILED. A request and its response carry the same function id, from 234 to 239, held both
 * in the public Id constant and in the Func_Id override. Responses without fields write and read
 * nothing. TestVar1 and TestVar2 are VariableType classes in category 32 with fixed ids,
 * value-based equality and the same binary pattern.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Variables
{
	/// <summary>Read one permanent variable at a time</summary>
	[Response]
	[Description("Read one permanent variable at a time")]
	public class PVarGet_Response : DeviceResponse<PVarGet_Response>
	{
		/// <summary>
		/// Holds the same value as the Func_Id override below. Keep the two in step when changing
		/// either, because one is a constant and the other a property.
		/// </summary>
		public const byte Id = 234;
		
		/// <summary>
		/// The wire order is storeTime, category, variable. ToBinaryStream and ParseBinaryStream
		/// both depend on it, so reordering one method without the other shifts every later field.
		/// </summary>
		private TSyncTime storeTime;
		private TU16 category;
		private TVariable variable;
		
		/// <summary>
		/// Gives each field a fresh instance, so ToBinaryStream can run on a default-built response
		/// without reaching a null field.
		/// </summary>
		public PVarGet_Response()
		{
			storeTime = new TSyncTime();
			category = new TU16();
			variable = new TVariable();
		}
		
		/// <summary>
		/// Stores the given instances as they are. A null argument makes ToBinaryStream throw a
		/// NullReferenceException when it reaches that field.
		/// </summary>
		public PVarGet_Response(TSyncTime storeTime, TU16 category, TVariable variable)
		{
			this.storeTime = storeTime;
			this.category = category;
			this.variable = variable;
		}
		
		/// <summary>Might be null if variable never has been stored</summary>
		[Description("Might be null if variable never has been stored")]
		public TSyncTime StoreTime
		{
			get { return storeTime; }
			set { storeTime = value; }
		}
		
		/// <summary>
		/// Description(null) leaves this property without description text in a property grid.
		/// </summary>
		[Description(null)]
		public TU16 Category
		{
			get { return category; }
			set { category = value; }
		}
		
		[Description(null)]
		public TVariable Variable
		{
			get { return variable; }
			set { variable = value; }
		}
		
		/// <summary>
		/// IsInternal is false for every message and variable here, and DefaultValue(false) matches
		/// it, so a designer treats the value as unchanged.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>
		/// Browsable(false) keeps the protocol metadata properties out of a property grid, so only
		/// the payload properties stay visible.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id { get { return 234; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "PVarGet"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		/// <summary>
		/// The int literal 0x0002 becomes a TU16 through an implicit conversion defined on TU16.
		/// Every message in this group uses the same default.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		/// <summary>
		/// Writes the three fields back to back. Nothing here adds a length prefix or separator, so
		/// the reading side must follow the same field sequence.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				storeTime.ToBinaryStream(writer);
				category.ToBinaryStream(writer);
				variable.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				// A bare throw rethrows the same exception with its stack trace kept. Fields
				// written before the failure stay in the writer.
				throw;
			}
		}
		
		/// <summary>
		/// Reads the fields in the order ToBinaryStream writes them. The count argument is not used
		/// in this method.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack assigns its field through out, which replaces the instance created
				// by the constructor.
				Globals.UnPack(reader, out storeTime);
				Globals.UnPack(reader, out category);
				Globals.UnPack(reader, out variable);
				// Parsed becomes OK only after all three reads return. If the category read
				// throws, storeTime has already been replaced and variable still holds its earlier
				// instance.
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				// Marks the message FAILED before rethrowing, so a caller that catches the
				// exception can still inspect Parsed.
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Remove variables with id's matching the list from storage.Temporary (T) variables are not affected</summary>
	[Request]
	[Description("Remove variables with id's matching the list from storage.Temporary (T) variables are not affected")]
	public class PVarClear_Request : DeviceRequest<PVarClear_Request>
	{
		/// <summary>
		/// Function id shared by the PVarClear request and response, and equal to Func_Id in both.
		/// </summary>
		public const byte Id = 235;
		
		/// <summary>
		/// The list is kept as TArray&lt;TU16&gt;, whose own ToBinaryStream and UnPack handle it as
		/// one unit. The property below exposes it as a plain array.
		/// </summary>
		private TArray<TU16> variableIdList;
		
		public PVarClear_Request()
		{
			variableIdList = new TArray<TU16>();
		}
		
		public PVarClear_Request(TArray<TU16> variableIdList)
		{
			this.variableIdList = variableIdList;
		}
		
		/// <summary>Array of variable ID:s to clear from storage</summary>
		[Description("Array of variable ID:s to clear from storage")]
		public TU16[] VariableIdList
		{
			// Both accessors go through TArray's conversion operators. Setting the property
			// replaces the backing TArray rather than editing it.
			get { return (TU16[])variableIdList; }
			set { variableIdList = (TArray<TU16>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 235; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "PVarClear"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				variableIdList.ToBinaryStream(writer);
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
				// The whole id list is read by one UnPack call and replaces the previous TArray.
				Globals.UnPack(reader, out variableIdList);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Remove variables with id's matching the list from storage.Temporary (T) variables are not affected</summary>
	[Response]
	[Description("Remove variables with id's matching the list from storage.Temporary (T) variables are not affected")]
	public class PVarClear_Response : DeviceResponse<PVarClear_Response>
	{
		public const byte Id = 235;
		
		/// <summary>
		/// Has no fields, so both binary methods below work on an empty payload.
		/// </summary>
		public PVarClear_Response()
		{
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 235; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "PVarClear"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		/// <summary>
		/// The try block is empty, so this response writes zero payload bytes.
		/// </summary>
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
		
		/// <summary>
		/// Reads nothing from reader and reports OK for any count. Any bytes that follow are left
		/// unread by this method.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Store one or several variables to persistant memory without reconfiguring in run-time. Will not take action until next restart.</summary>
	[Request]
	[Description("Store one or several variables to persistant memory without reconfiguring in run-time. Will not take action until next restart.")]
	public class PVarStore_Request : DeviceRequest<PVarStore_Request>
	{
		/// <summary>
		/// Function id of the PVarStore pair, repeated in Func_Id.
		/// </summary>
		public const byte Id = 236;
		
		/// <summary>
		/// One request carries any number of TVariable values, serialized together through the
		/// TArray.
		/// </summary>
		private TArray<TVariable> variableList;
		
		public PVarStore_Request()
		{
			variableList = new TArray<TVariable>();
		}
		
		public PVarStore_Request(TArray<TVariable> variableList)
		{
			this.variableList = variableList;
		}
		
		[Description(null)]
		public TVariable[] VariableList
		{
			// Converts the backing TArray to a plain array on each read. Assigning an array
			// replaces the TArray.
			get { return (TVariable[])variableList; }
			set { variableList = (TArray<TVariable>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 236; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "PVarStore"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				variableList.ToBinaryStream(writer);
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
				// One UnPack call reads the whole variable list.
				Globals.UnPack(reader, out variableList);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Store one or several variables to persistant memory without reconfiguring in run-time. Will not take action until next restart.</summary>
	[Response]
	[Description("Store one or several variables to persistant memory without reconfiguring in run-time. Will not take action until next restart.")]
	public class PVarStore_Response : DeviceResponse<PVarStore_Response>
	{
		public const byte Id = 236;
		
		/// <summary>
		/// The response carries no data of its own, so its binary methods are empty apart from
		/// setting Parsed.
		/// </summary>
		public PVarStore_Response()
		{
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 236; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "PVarStore"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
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
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Gets the list of variable id's for selected category/categories stored in temporary memory. </summary>
	[Request]
	[Description("Gets the list of variable id's for selected category/categories stored in temporary memory. ")]
	public class TVarGetIdList_Request : DeviceRequest<TVarGetIdList_Request>
	{
		/// <summary>
		/// Function id of the TVarGetIdList pair, repeated in Func_Id.
		/// </summary>
		public const byte Id = 237;
		
		/// <summary>
		/// A single TU16 selects the category, and it is the whole request payload.
		/// </summary>
		private TU16 category;
		
		public TVarGetIdList_Request()
		{
			category = new TU16();
		}
		
		public TVarGetIdList_Request(TU16 category)
		{
			this.category = category;
		}
		
		[Description(null)]
		public TU16 Category
		{
			get { return category; }
			set { category = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 237; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "TVarGetIdList"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Writes only the category value.
				category.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out category);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Gets the list of variable id's for selected category/categories stored in temporary memory. </summary>
	[Response]
	[Description("Gets the list of variable id's for selected category/categories stored in temporary memory. ")]
	public class TVarGetIdList_Response : DeviceResponse<TVarGetIdList_Response>
	{
		public const byte Id = 237;
		
		/// <summary>
		/// The response returns the matching ids as a TU16 list. The default constructor starts it
		/// empty.
		/// </summary>
		private TArray<TU16> variableIds;
		
		public TVarGetIdList_Response()
		{
			variableIds = new TArray<TU16>();
		}
		
		public TVarGetIdList_Response(TArray<TU16> variableIds)
		{
			this.variableIds = variableIds;
		}
		
		[Description(null)]
		public TU16[] VariableIds
		{
			get { return (TU16[])variableIds; }
			set { variableIds = (TArray<TU16>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 237; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "TVarGetIdList"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				variableIds.ToBinaryStream(writer);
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
				// Replaces the id list with the one read from the stream.
				Globals.UnPack(reader, out variableIds);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Remove each variable with matching id  from permanent storage and restore value to default</summary>
	[Request]
	[Description("Remove each variable with matching id  from permanent storage and restore value to default")]
	public class PtVarClearCommit_Request : DeviceRequest<PtVarClearCommit_Request>
	{
		/// <summary>
		/// Function id of the PtVarClearCommit pair, repeated in Func_Id.
		/// </summary>
		public const byte Id = 238;
		
		/// <summary>
		/// Same layout as PVarClear_Request: one TU16 id list, written and read as a single TArray.
		/// </summary>
		private TArray<TU16> variableIdList;
		
		public PtVarClearCommit_Request()
		{
			variableIdList = new TArray<TU16>();
		}
		
		public PtVarClearCommit_Request(TArray<TU16> variableIdList)
		{
			this.variableIdList = variableIdList;
		}
		
		[Description(null)]
		public TU16[] VariableIdList
		{
			get { return (TU16[])variableIdList; }
			set { variableIdList = (TArray<TU16>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 238; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "PtVarClearCommit"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				variableIdList.ToBinaryStream(writer);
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
				// Reads the id list as one unit, then sets Parsed to OK.
				Globals.UnPack(reader, out variableIdList);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Remove each variable with matching id  from permanent storage and restore value to default</summary>
	[Response]
	[Description("Remove each variable with matching id  from permanent storage and restore value to default")]
	public class PtVarClearCommit_Response : DeviceResponse<PtVarClearCommit_Response>
	{
		public const byte Id = 238;
		
		/// <summary>
		/// Empty acknowledgement type: no fields, nothing written, nothing read.
		/// </summary>
		public PtVarClearCommit_Response()
		{
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 238; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "PtVarClearCommit"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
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
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Read one variable at a time from temporary storage.</summary>
	[Request]
	[Description("Read one variable at a time from temporary storage.")]
	public class TVarGet_Request : DeviceRequest<TVarGet_Request>
	{
		/// <summary>
		/// Function id of the TVarGet pair. The request carries only the variable id, while the
		/// response carries store time, category and variable.
		/// </summary>
		public const byte Id = 239;
		
		private TU16 variableId;
		
		public TVarGet_Request()
		{
			variableId = new TU16();
		}
		
		public TVarGet_Request(TU16 variableId)
		{
			this.variableId = variableId;
		}
		
		[Description(null)]
		public TU16 VariableId
		{
			get { return variableId; }
			set { variableId = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 239; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "TVarGet"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Writes the single TU16 id.
				variableId.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out variableId);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Read one variable at a time from temporary storage.</summary>
	[Response]
	[Description("Read one variable at a time from temporary storage.")]
	public class TVarGet_Response : DeviceResponse<TVarGet_Response>
	{
		public const byte Id = 239;
		
		/// <summary>
		/// Same fields in the same order as PVarGet_Response, so both responses share one payload
		/// layout under different function ids.
		/// </summary>
		private TSyncTime storeTime;
		private TU16 category;
		private TVariable variable;
		
		public TVarGet_Response()
		{
			storeTime = new TSyncTime();
			category = new TU16();
			variable = new TVariable();
		}
		
		public TVarGet_Response(TSyncTime storeTime, TU16 category, TVariable variable)
		{
			this.storeTime = storeTime;
			this.category = category;
			this.variable = variable;
		}
		
		[Description(null)]
		public TSyncTime StoreTime
		{
			get { return storeTime; }
			set { storeTime = value; }
		}
		
		[Description(null)]
		public TU16 Category
		{
			get { return category; }
			set { category = value; }
		}
		
		[Description(null)]
		public TVariable Variable
		{
			get { return variable; }
			set { variable = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		
		[Browsable(false)]
		public override byte Func_Id { get { return 239; } }
		
		[Browsable(false)]
		public override string Func_Name { get { return "TVarGet"; } }
		
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 25; } }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0x0002; } }
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Writes storeTime, category and variable in that order; ParseBinaryStream below
				// must read them in the same order.
				storeTime.ToBinaryStream(writer);
				category.ToBinaryStream(writer);
				variable.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out storeTime);
				Globals.UnPack(reader, out category);
				// Reads the variable last. If this read throws, storeTime and category have
				// already been replaced.
				Globals.UnPack(reader, out variable);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	#region special ENUM conveters
	#endregion
	
	#region Variables
	/// <summary>Test variable used in variable unit tests. 
	/// Valid range [10-100]. 
	/// TestVar2 must be a multiple of this variable.</summary>
	[Variable]
	[Description("Test variable used in variable unit tests. \nValid range [10-100]. \nTestVar2 must be a multiple of this variable.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TestVar1 : VariableType
	{
		/// <summary>
		/// VariableId and the Variable_Id override both hold 6401. TestVar2 uses 6402 in the same
		/// category 32.
		/// </summary>
		public const ushort VariableId = 6401;
		private TU32 value;
		
		public TestVar1()
		{
			// The default 42 lies inside [10-100], and TestVar2's default 84 is 2 × 42, inside
			// [20-200]. So a default-built pair meets both stated rules. The setter below stores
			// any value without checking them.
			value = new TU32(42u);
		}
		
		public TestVar1(TU32 value)
		{
			this.value = value;
		}
		
		/// <summary>Valid range [10-100]. 
		/// TestVar2 must be a multiple of this variable.</summary>
		[Description("Valid range [10-100]. \nTestVar2 must be a multiple of this variable.")]
		public TU32 Value
		{
			set { this.value = value; }
			get { return this.value; }
		}
		
		/// <summary>
		/// Id, category 32 and interface 25 are fixed per type and are not part of the serialized
		/// payload.
		/// </summary>
		public override ushort Variable_Id { get { return 6401; } }
		
		public override ushort Category { get { return 32; } }
		
		public override byte Func_InterfaceId { get { return 25; } }
		
		/// <summary>
		/// Every instance returns 0. This stays consistent with Equals for any value, but in
		/// hash-based collections all instances collide and lookups rely on Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		/// <summary>
		/// Equality goes by exact runtime type and value. Null gives false, a TestVar1 compares
		/// value through TU32.Equals, and any other type, including a subclass, goes to
		/// base.Equals.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if(ReferenceEquals(obj, null))
			{
				return false;
			}
			if (obj.GetType() == typeof(TestVar1))
			{
				var tmp = (TestVar1)obj;
				if (!value.Equals(tmp.value)) { return false; }
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}
		
		/// <summary>
		/// Both null gives true and a null left side gives false. Otherwise a.Equals(b) decides,
		/// which returns false when only b is null. So x == null and null == x are both false for a
		/// non-null x.
		/// </summary>
		public static bool operator == (TestVar1 a, TestVar1 b)
		{
			if(ReferenceEquals(a, null) && ReferenceEquals(b, null))
			{
				return true;
			}
			if(ReferenceEquals(a, null))
			{
				return false;
			}
			return a.Equals(b);
		}
		
		public static bool operator != (TestVar1 a, TestVar1 b)
		{
			// Defined as the negation of ==, so the two operators cannot disagree.
			return !(a == b);
		}
		
		#region binary conversion
		/// <summary>
		/// Writes only the value; Variable_Id and Category are not written here.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				value.ToBinaryStream(writer);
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
				// Replaces value with the unpacked TU32, ignoring count.
				Globals.UnPack(reader, out value);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	
	/// <summary>Test variable used in variable unit tests. 
	/// Valid range [20-200]. 
	/// Must be a multiple of TestVar1.</summary>
	[Variable]
	[Description("Test variable used in variable unit tests. \nValid range [20-200]. \nMust be a multiple of TestVar1.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TestVar2 : VariableType
	{
		/// <summary>
		/// VariableId and Variable_Id both hold 6402, next to TestVar1's 6401 in category 32.
		/// </summary>
		public const ushort VariableId = 6402;
		private TU32 value;
		
		public TestVar2()
		{
			// The default 84 is twice TestVar1's default 42 and lies inside [20-200]. No check
			// here ties the two values together.
			value = new TU32(84u);
		}
		
		public TestVar2(TU32 value)
		{
			this.value = value;
		}
		
		/// <summary>Valid range [20-200]. 
		/// Must be a multiple of TestVar1.</summary>
		[Description("Valid range [20-200]. \nMust be a multiple of TestVar1.")]
		public TU32 Value
		{
			set { this.value = value; }
			get { return this.value; }
		}
		
		public override ushort Variable_Id { get { return 6402; } }
		
		public override ushort Category { get { return 32; } }
		
		public override byte Func_InterfaceId { get { return 25; } }
		
		/// <summary>
		/// Constant hash, consistent with Equals for any value, as in TestVar1.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(Object obj)
		{
			if(ReferenceEquals(obj, null))
			{
				return false;
			}
			// Only an exact TestVar2 compares by value. A TestVar1 holding 84 is passed to
			// base.Equals instead.
			if (obj.GetType() == typeof(TestVar2))
			{
				var tmp = (TestVar2)obj;
				if (!value.Equals(tmp.value)) { return false; }
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}
		
		/// <summary>
		/// Same null handling as TestVar1: both null gives true, a null left side gives false,
		/// otherwise Equals decides.
		/// </summary>
		public static bool operator == (TestVar2 a, TestVar2 b)
		{
			if(ReferenceEquals(a, null) && ReferenceEquals(b, null))
			{
				return true;
			}
			if(ReferenceEquals(a, null))
			{
				return false;
			}
			return a.Equals(b);
		}
		
		public static bool operator != (TestVar2 a, TestVar2 b)
		{
			return !(a == b);
		}
		
		#region binary conversion
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Payload is the TU32 value alone, the same layout as TestVar1.
				value.ToBinaryStream(writer);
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
				// Reads back the single TU32 written by ToBinaryStream, then sets Parsed.
				Globals.UnPack(reader, out value);
				this.Parsed = ParsedStatus.OK;
			}
			catch (Exception ex)
			{
				this.Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
	#endregion
}
