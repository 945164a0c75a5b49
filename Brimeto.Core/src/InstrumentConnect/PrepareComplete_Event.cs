using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.InstrumentConnect
{
    using Core = Brimeto.Core;
    /// <summary>
    /// Event sent from the server once a Prepare request has finished. It reports the outcome, the
    /// session, the client, the state and the registered devices.
    /// </summary>
    [DeviceEvent]
    public class PrepareComplete_Event : DeviceEventFromServer<PrepareComplete_Event>
    {
        /// <summary>
        /// The event Id is 1, the same number as CopyFile uses, but it lives under interface 0xFC,
        /// so the two do not clash.
        /// </summary>
        public const Byte Id = 0x1;

        
        private PrepareStatus status;
        private Core.Supervisor.SessionInfo session;
        private TStringA clientId;
        private Core.Supervisor.StateId currentState;
        private TArray<Core.CommonTypes.DeviceHandlerInfo> devices;

        public PrepareComplete_Event()
		{			
			status = PrepareStatus.None; //How did the Prepare request go.
			session = new Core.Supervisor.SessionInfo(); //Current Session information
			// Echoes the clientId sent in the request, so a client can tell which Prepare this
			// event answers.
			clientId = new TStringA(); //The clientId same as is request
			currentState = Core.Supervisor.StateId.None; //Current status of the instrument when event was issued
			// Starts as an empty array, so that serializing a default instance writes an empty
			// list.
			devices = new TArray<Core.CommonTypes.DeviceHandlerInfo>(); //Devices that was successfully registerd to,
	    }

        /// <param name="status">How did the Prepare request go.</param>
        /// <param name="session">Current Session information</param>
        /// <param name="clientId">The clientId same as is request</param>
        /// <param name="currentState">Current status of the instrument when event was issued</param>
        /// <param name="devices">Devices that was successfully registerd to,</param>
        public PrepareComplete_Event(PrepareStatus status, Core.Supervisor.SessionInfo session, TStringA clientId, Core.Supervisor.StateId currentState, TArray<Core.CommonTypes.DeviceHandlerInfo> devices)
		{
			this.status = status;
			this.session = session;
			this.clientId = clientId;
			this.currentState = currentState;
			this.devices = devices;
		}
        /// <summary>
        /// How did the Prepare request go.
        /// </summary>
        [Description("How did the Prepare request go.")]
        public PrepareStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        /// <summary>
        /// Current Session information
        /// </summary>
        [Description("Current Session information")]
        public Core.Supervisor.SessionInfo Session
        {
            get
            {
                return this.session;
            }
            set
            {
                this.session = value;
            }
        }
        /// <summary>
        /// The clientId same as is request
        /// </summary>
        [Description("The clientId same as is request")]
        public TStringA ClientId
        {
            get
            {
                return this.clientId;
            }
            set
            {
                this.clientId = value;
            }
        }
        /// <summary>
        /// Current status of the instrument when event was issued
        /// </summary>
        [Description("Current status of the instrument when event was issued")]
        public Core.Supervisor.StateId CurrentState
        {
            get
            {
                return this.currentState;
            }
            set
            {
                this.currentState = value;
            }
        }
        /// <summary>
        /// Devices that was successfully registerd to,
        /// </summary>
        [Description("Devices that was successfully registerd to,")]
        public Core.CommonTypes.DeviceHandlerInfo[] Devices
        {
            get
            {
                // The cast converts the wire array to a plain array for callers; the setter
                // converts it back.
                return (Core.CommonTypes.DeviceHandlerInfo[])this.devices;
            }
            set
            {
                this.devices = (TArray<Core.CommonTypes.DeviceHandlerInfo>)value;
            }
        }
        [Browsable(false)]
		public override byte Func_Id
        {
            get { return 0x1; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal 
        { 
            get { return false; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "PrepareComplete"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Interface 0xFC separates connection events from the file transfer interface 0x10.
            get { return 0xFC; }
        }
        /// <summary>
		/// Write the event in binary blocks to a stream
		/// </summary>
		/// <param name="writer">The stream</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// Wire order is status, session, clientId, state, devices; the reader must follow
				// the same sequence.
				CalrivoSerializeRoot.WriteEnum<PrepareStatus>(status, writer);
				session.ToBinaryStream(writer);
				clientId.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<Core.Supervisor.StateId>(currentState, writer);
				devices.ToBinaryStream(writer);
			} 
			catch (Exception)
			{
			    throw;
			}
		}
		
		/// <summary>
		/// Parse the event in binary blocks from a stream
		/// </summary>
		/// <param name="reader">The stream</param>
		/// <param name="count">The length of the stream</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try 
			{
				// Mirrors ToBinaryStream; the devices array comes last, after all the fields that
				// come before it.
				status = (PrepareStatus) CalrivoSerializeRoot.ReadEnum<PrepareStatus>(reader);
				Globals.UnPack(reader, out session);
				Globals.UnPack(reader, out clientId);
				currentState = (Core.Supervisor.StateId) CalrivoSerializeRoot.ReadEnum<Core.Supervisor.StateId>(reader);
				Globals.UnPack(reader, out devices);
					base.Parsed = ParsedStatus.OK;
			} 
			catch (Exception)
			{
				// Any failure while reading marks Parsed as Error and rethrows the exception.
				base.Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
