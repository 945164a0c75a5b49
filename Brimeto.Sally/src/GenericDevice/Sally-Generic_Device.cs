using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.GenericDevice
{
	/******************************************************************************
	/ Response Function
	/
	/ <summary> returns the status of the heap
	/ </summary/
	/*****************************************************************************/
	[Response()]
	public class GetHeapStatus_Response : DeviceResponse<GetHeapStatus_Response>
	{

	// Function's Class Data Member.
		public const byte Id = 3;
		/// <summary>
		/// These six fields go on the wire in declaration order, each as a TU32. ToBinaryStream and
		/// ParseBinaryStream both follow that order, so a field added or moved must change in both
		/// methods.
		/// </summary>
		TU32 heapMemorySize;
		TU32 allocationCount;
		TU32 heapListSize;
		TU32 allocationCountMax;
		TU32 allocationSize;
		TU32 allocationSizeMax;

	// Public Contructors.
		public GetHeapStatus_Response()
			: base()
		{
			heapMemorySize = new TU32();
			allocationCount = new TU32();
			heapListSize = new TU32();
			allocationCountMax = new TU32();
			allocationSize = new TU32();
			allocationSizeMax = new TU32();
		}

		public GetHeapStatus_Response(TU32 heapMemorySize, TU32 allocationCount, TU32 heapListSize, TU32 allocationCountMax, TU32 allocationSize, TU32 allocationSizeMax)
			: base()
		{
			this.heapMemorySize = heapMemorySize;
			this.allocationCount = allocationCount;
			this.heapListSize = heapListSize;
			this.allocationCountMax = allocationCountMax;
			this.allocationSize = allocationSize;
			this.allocationSizeMax = allocationSizeMax;
		}

	// Public Class Properties.
		/// <summary> The size of the heap.
		/// </summary>
		[Description("The size of the heap.")]
		public TU32 HeapMemorySize
		{
			get { return heapMemorySize; }
			set { heapMemorySize = value; }
		}

		/// <summary> The current number of allocations.
		/// </summary>
		[Description("The current number of allocations.")]
		public TU32 AllocationCount
		{
			get { return allocationCount; }
			set { allocationCount = value; }
		}

		/// <summary> The number of entries of the allocation list.
		/// </summary>
		[Description("The number of entries of the allocation list.")]
		public TU32 HeapListSize
		{
			get { return heapListSize; }
			set { heapListSize = value; }
		}

		/// <summary> The maximum number of allocations made at any one time.
		/// </summary>
		[Description("The maximum number of allocations made at any one time.")]
		public TU32 AllocationCountMax
		{
			get { return allocationCountMax; }
			set { allocationCountMax = value; }
		}

		/// <summary> The current size of allocations.
		/// </summary>
		[Description("The current size of allocations.")]
		public TU32 AllocationSize
		{
			get { return allocationSize; }
			set { allocationSize = value; }
		}

		/// <summary> The maximum number of bytes made at any one time.
		/// </summary>
		[Description("The maximum number of bytes made at any one time.")]
		public TU32 AllocationSizeMax
		{
			get { return allocationSizeMax; }
			set { allocationSizeMax = value; }
		}


		[BrowsableAttribute(false)]
		public override byte Func_Id { get { return 3; } }

		[BrowsableAttribute(false)]
		public override string Func_Name { get { return "GetHeapStatus"; } }

		/// <summary>
		/// Interface 42 keeps this message apart from the firmware update Write, which also uses
		/// function id 3 on interface 35. Func_Id must stay equal to the Id constant.
		/// </summary>
		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId { get { return 42; } }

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
				heapMemorySize.ToBinaryStream(writer);
				allocationCount.ToBinaryStream(writer);
				heapListSize.ToBinaryStream(writer);
				allocationCountMax.ToBinaryStream(writer);
				allocationSize.ToBinaryStream(writer);
				allocationSizeMax.ToBinaryStream(writer);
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
				// Fields read before a failing one keep their new values, and Parsed becomes
				// ParsedFailed before the exception reaches the caller.
				Globals.UnPack(reader, out heapMemorySize);
				Globals.UnPack(reader, out allocationCount);
				Globals.UnPack(reader, out heapListSize);
				Globals.UnPack(reader, out allocationCountMax);
				Globals.UnPack(reader, out allocationSize);
				Globals.UnPack(reader, out allocationSizeMax);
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
	/ Variable Class
	/
	/ <summary> List of variable that are trancalibrated
	/ </summary/
	/*****************************************************************************/
	[Variable()]
	[Description(null), TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalibratedVariables : VariableType
	{

		/// <summary>
		/// Must stay equal to the value Variable_Id returns.
		/// </summary>
		public const ushort VariableId = 10753;

		TArray<CalibratedVariable> calibratedVariableList;

	//******** Public Constructors ********
		public CalibratedVariables()
		{
			calibratedVariableList = new TArray<CalibratedVariable>();
		}

		public CalibratedVariables(TArray<CalibratedVariable> calibratedVariableList)
		{
			this.calibratedVariableList = calibratedVariableList;
		}

	//******** Public Properties ********
		/// <summary> The list of variables that have been calibrated.
		/// </summary>
		[Description("The list of variables that have been calibrated.")]
		public CalibratedVariable[] CalibratedVariableList
		{
			get { return (CalibratedVariable[])calibratedVariableList; }
			set { calibratedVariableList = (TArray<CalibratedVariable>)value; }
		}


		public override ushort Variable_Id { get { return 10753; } }

		public override ushort Category { get { return 1; } }

		public override byte Func_InterfaceId { get { return 42; } }


		/// <summary>
		/// Every instance hashes to 0, so instances that Equals treats as equal always share a
		/// hash, whatever their lists hold.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			// Only an exact CalibratedVariables compares by list; derived types and other objects
			// fall back to base.Equals.
			if (obj.GetType() == typeof(CalibratedVariables))
			{
				CalibratedVariables t = (CalibratedVariables)obj;
				if (!this.calibratedVariableList.Equals(t.calibratedVariableList))
					return false;

				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator ==(CalibratedVariables a, CalibratedVariables b)
		{
			// Two nulls are equal, and a null left side against a non-null right is not. A
			// non-null left defers to Equals, which returns false for null.
			if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null))
				return true;

			if (Object.ReferenceEquals(a, null))
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(CalibratedVariables a, CalibratedVariables b)
		{
			return !(a == b);
		}


		// this block of code transforms the data members objects into a binaray
		// stream that can be sent via a port
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The list is the only field on the wire, so this write and the UnPack in
				// ParseBinaryStream must use the same TArray encoding.
				calibratedVariableList.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out calibratedVariableList);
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
