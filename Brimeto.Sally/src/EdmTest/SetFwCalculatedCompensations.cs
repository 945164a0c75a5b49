/*
 * Defines two message pairs on interface 0x15 for firmware-calculated compensation switches, all
 * marked Obsolete. Function 0x1C sends a list of FwCalculationSwitch values and receives a list
 * back. Function 0x1D sends nothing and receives the current list. Every non-empty payload is the
 * same single TArray<FwCalculationSwitch>, written by its own ToBinaryStream and read through
 * Globals.UnPack. Any code that references these classes gets compiler warnings from the Obsolete
 * attribute, but serialization still works as written.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Obsolete without a message or error flag only produces warnings, so existing callers still
    /// compile.
    /// </summary>
    [Brimeto.Types.Request]
    [Obsolete]
    public class SetFwCalculatedCompensations_Request : DeviceRequest<SetFwCalculatedCompensations_Request>
    {
        /// <summary>
        /// Shared with SetFwCalculatedCompensations_Response; 0x1D belongs to the Get pair further
        /// down.
        /// </summary>
        public const byte Id = 0x1C;
        
        /// <summary>
        /// The only payload of the Set request; the list's encoding, including how its length is
        /// carried, is left to TArray.
        /// </summary>
        private TArray<FwCalculationSwitch> switchList;
        
        public SetFwCalculatedCompensations_Request()
        {
            // An empty list by default, so serializing an untouched request sends an empty switch
            // list rather than failing on null.
            this.switchList = new TArray<FwCalculationSwitch>();
        }
        
        public SetFwCalculatedCompensations_Request(TArray<FwCalculationSwitch> switchList)
        {
            this.switchList = switchList;
        }
        
        /// <summary>
        /// Exposed as FwCalculationSwitch[] over a TArray field, relying on conversions between the
        /// two types in both accessors.
        /// </summary>
        [Description("")]
        public FwCalculationSwitch[] SwitchList
        {
            get { return this.switchList; }
            set {this.switchList = value;}
        }// SwitchList 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1C;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetFwCalculatedCompensations";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        /// <summary>
        /// The payload is the list alone, with no separate count or header written by this class.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.switchList.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Overwrites the list through out; if unpacking throws, the field may not be
                // replaced.
                Globals.UnPack(reader, out this.switchList);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    
    [Obsolete]
    [Brimeto.Types.Response]
    public class SetFwCalculatedCompensations_Response : DeviceResponse<SetFwCalculatedCompensations_Response>
    {
        public const byte Id = 0x1C;
        
        /// <summary>
        /// Has the same shape as the request's list, so the Set reply carries a list in the same
        /// layout as the one sent.
        /// </summary>
        private TArray<FwCalculationSwitch> switchList;
        
        /// <summary>
        /// Defaults to an empty list, like the request.
        /// </summary>
        public SetFwCalculatedCompensations_Response()
        {
            this.switchList = new TArray<FwCalculationSwitch>();
        }
        
        public SetFwCalculatedCompensations_Response(TArray<FwCalculationSwitch> switchList)
        {
            this.switchList = switchList;
        }
        
        [Description("")]
        public FwCalculationSwitch[] SwitchList
        {
            get { return this.switchList; }
            set {this.switchList = value;}
        }// SwitchList 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1C;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetFwCalculatedCompensations";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Same layout as the request's ToBinaryStream, so either side can be parsed with
                // the same UnPack call.
                this.switchList.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // On success the list reflects exactly what the stream held, including an empty
                // list.
                Globals.UnPack(reader, out this.switchList);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>
    /// The query counterpart, id 0x1D, which carries no arguments.
    /// </summary>
    [Obsolete]
    [Brimeto.Types.Request]
    public class GetFwCalculatedCompensations_Request : DeviceRequest<GetFwCalculatedCompensations_Request>
    {
        public const byte Id = 0x1D;
        
        public GetFwCalculatedCompensations_Request()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1D;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetFwCalculatedCompensations";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        /// <summary>
        /// Writes no bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Consumes nothing and reports Complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    
    [Obsolete]
    [Brimeto.Types.Response]
    public class GetFwCalculatedCompensations_Response : DeviceResponse<GetFwCalculatedCompensations_Response>
    {
        public const byte Id = 0x1D;
        
        /// <summary>
        /// Holds the list returned by the 0x1D query; its layout matches the Set messages.
        /// </summary>
        private TArray<FwCalculationSwitch> switchList;
        
        /// <summary>
        /// Starts empty, so an unparsed response reads as having no switches.
        /// </summary>
        public GetFwCalculatedCompensations_Response()
        {
            this.switchList = new TArray<FwCalculationSwitch>();
        }
        
        public GetFwCalculatedCompensations_Response(TArray<FwCalculationSwitch> switchList)
        {
            this.switchList = switchList;
        }
        
        [Description("")]
        public FwCalculationSwitch[] SwitchList
        {
            get { return this.switchList; }
            set {this.switchList = value;}
        }// SwitchList 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1D;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetFwCalculatedCompensations";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Serialized exactly like the Set messages' list.
                this.switchList.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed from the stream; nothing outside the list is expected in this reply.
                Globals.UnPack(reader, out this.switchList);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Marks the response as failed before the exception is passed on.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
