/*
 * Holds the reply to the QueryJtag function, id 16 on interface 50, as one array of JtagInfo
 * entries. ToBinaryStream writes that array, and ParseBinaryStream reads it back, setting Parsed
 * to SUCCESS after the read or to FAILED before rethrowing.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.Mx35
{
	[Response]
	public class QueryJtag_Response : DeviceResponse<QueryJtag_Response>
	{
		public const byte Id = 16;

		/// <summary>
		/// Starts as an empty array, so a response built this way can be serialized before any
		/// parse.
		/// </summary>
		private TArray<JtagInfo> jtagInfoArray;

		public QueryJtag_Response()
		{
			jtagInfoArray = new TArray<JtagInfo>();
		}

		public QueryJtag_Response(TArray<JtagInfo> jtagInfoArray)
		{
			 this.jtagInfoArray = jtagInfoArray; 	
		}

		/// <summary>
		/// Exposed as JtagInfo[] but stored as TArray&lt;JtagInfo&gt;, so getting and setting go
		/// through conversions between the two types.
		/// </summary>
		[Description(null)]
		public JtagInfo[] JtagInfoArray { get { return  jtagInfoArray;} set { this.jtagInfoArray = value ;} }

		[DefaultValue(false)]
		public override bool IsInternal { get { return  false;}}

		[Browsable(false)]
		public override byte Func_Id { get { return  16;}}

		[Browsable(false)]
		public override string Func_Name { get { return  "QueryJtag";}}

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return  50;}}

		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return  (TU16)0;}}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				jtagInfoArray.ToBinaryStream(writer);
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
				reader.UnPack(out jtagInfoArray);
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
