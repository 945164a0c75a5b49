/*
 * Defines the request for function 0x27. Its only argument is a LinkTypes filter, which is written
 * and read as an enum through CalrivoSerializeRoot. Unlike the other supervisor requests, it
 * carries no device type or serial. Its default timeout value also differs from the 5 those
 * requests use.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{    
	#region Brimeto.Core.Supervisor.GetLinkAdapters_Request
	[Request()]
	[Description("Returns an array with linkadapter info, all of the type Wifi. The info contains GUID, state and an interface description") ]
	public class GetLinkAdapters_Request : DeviceRequest<GetLinkAdapters_Request>
	{	
		#region Func_id

		public const byte Id = (byte)0x27;		
		#endregion Func_id

		#region Private 	
	
	
		#region filter	
		private LinkTypes filter;	
		#endregion
	
		#endregion Private 	
	
		#region Constructors
		#region Default

public GetLinkAdapters_Request()	{
	
	// By default the filter is LinkTypes.Any, so a request built without arguments is not narrowed
	// to one link type.
	filter = LinkTypes.Any;	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
public GetLinkAdapters_Request(
	LinkTypes filter	)
{	
	this.filter = filter;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region Filter
		/// <summary>get/set value for Filter, </summary>
		[Description(null)]
		public LinkTypes Filter {
			get{ return filter; }
			set{ filter = value;}
		}
		#endregion
	
	#endregion Public Properties	
	#region Overridden properties from Serialize.Root	
		
		#region IsInternal
		[DefaultValue(false)]
		public override bool IsInternal{
			get	{
				return false;
			}
		}	
		#endregion
		
		#region Func_id
		[Browsable(false)]
		public override byte Func_Id{
			get	{
				return GetLinkAdapters_Request.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "GetLinkAdapters";
			}
		}	
		#endregion
		
		#region Func_Interface_id
		[Browsable(false)]
		public override byte Func_InterfaceId{
			get	{
				return 255;
			}
		}	
		#endregion
		
		#region DefaultTimeOut
		[Browsable(false)]
		public override TU16 DefaultTimeOut{
			get	{
				// This timeout value differs from the 5 returned by the trace-setting messages.
				return 3;
			}
		}	
		#endregion
	#endregion Overridden properties from Serialize.Root

	#region ToBinaryStream
	public override void ToBinaryStream(BinaryWriter writer)
	{
		try
		{	
			// The filter is the only field on the wire, and CalrivoSerializeRoot handles its
			// encoding.
			CalrivoSerializeRoot.WriteEnum<LinkTypes>( filter, writer );	
				
		}
		catch(Exception)
		{			
			throw;
		}
	}
	#endregion ToBinaryStream
	
	#region ParseBinaryStream
	public override void ParseBinaryStream(BinaryReader reader, int count)
	{
		try
		{			
			// ReadEnum's result is cast back to LinkTypes. Parsing consumes only this one value
			// before marking the message Ok.
			filter = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);	
				
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			Parsed = ParsedStatus.Error;			
			// The Error status is set before the rethrow, so a failed read is visible on the
			// object.
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.GetLinkAdapters_Request
