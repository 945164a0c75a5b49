namespace Brimeto.Core.InstrumentConnect {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using SupervisorTypes = Brimeto.Core.Supervisor;
    using CommonTypes = Brimeto.Core.CommonTypes;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Request for function 1 of interface 252. Prepare_Response uses the same two ids and carries
    /// no payload. Function ids repeat across interfaces (Prepare, ClearOneWireCache and Open are
    /// all function 1), so a call is identified by the interface id and the function id together.
    /// </summary>
    [RequestAttribute()]
    public class Prepare_Request : DeviceRequest<Prepare_Request> {
        
        /// <summary>
        /// Must stay equal to Func_Id.
        /// </summary>
        public const byte Id = 1;
        
        /// <summary>
        /// The clientId/SessionId. This will be uses as session desription.
        /// </summary>
        TStringA clientId;
        
        /// <summary>
        /// Subscription flag field, uses "Supervisor::SubscriptionFlag" type
        ///  
        /// </summary>
        TU32 subscriptions;
        
        /// <summary>
        /// Target state of when the instrument should issue the PrepareCompleted event
        ///  
        /// </summary>
        SupervisorTypes.StateId targetState;
        
        /// <summary>
        /// Session timeout, same as for CreateSession
        ///  
        /// </summary>
        TU32 sessionTimeOut;
        
        /// <summary>
        /// Devices to register to, when/if run-state is reached. If serial=0 the
        /// first found device with correct type will be registerd to.
        /// 
        /// </summary>
        TArray<CommonTypes.DeviceInstance> devices;
        
        /// <summary>
        ///  Initializes a new instance of the Prepare_Request class.
        /// </summary>
        public Prepare_Request()
        {
            // Every field starts non-null, so a fresh request serializes as empty and zero values
            // instead of failing on a null; targetState starts at StateId.None.
            this.clientId = new TStringA();
            this.subscriptions = new TU32();
            this.targetState = SupervisorTypes.StateId.None;
            this.sessionTimeOut = new TU32();
            this.devices = new TArray<CommonTypes.DeviceInstance>();
        }
        
        public Prepare_Request(TStringA clientId, TU32 subscriptions, SupervisorTypes.StateId targetState, TU32 sessionTimeOut, TArray<CommonTypes.DeviceInstance> devices) {
            // Arguments are stored as passed. A null object argument makes ToBinaryStream throw
            // when it reaches that field.
            this.clientId = clientId;
            this.subscriptions = subscriptions;
            this.targetState = targetState;
            this.sessionTimeOut = sessionTimeOut;
            this.devices = devices;
        }
        
        /// <summary>
        /// The clientId/SessionId. This will be uses as session desription.
        /// </summary>
        [DescriptionAttribute("The clientId/SessionId. This will be uses as session desription.")]
        public TStringA ClientId {
            get {
                return this.clientId;
            }
            set {
                this.clientId = value;
            }
        }
        
        /// <summary>
        /// Subscription flag field, uses "Supervisor::SubscriptionFlag" type
        ///  
        /// </summary>
        [DescriptionAttribute("Subscription flag field, uses \"Supervisor::SubscriptionFlag\" type")]
        public TU32 Subscriptions {
            get {
                return this.subscriptions;
            }
            set {
                this.subscriptions = value;
            }
        }
        
        /// <summary>
        /// Target state of when the instrument should issue the PrepareCompleted event
        ///  
        /// </summary>
        [DescriptionAttribute("Target state of when the instrument should issue the PrepareCompleted event")]
        public SupervisorTypes.StateId TargetState {
            get {
                return this.targetState;
            }
            set {
                this.targetState = value;
            }
        }
        
        /// <summary>
        /// Session timeout, same as for CreateSession
        ///  
        /// </summary>
        [DescriptionAttribute("Session timeout, same as for CreateSession")]
        public TU32 SessionTimeOut {
            get {
                return this.sessionTimeOut;
            }
            set {
                this.sessionTimeOut = value;
            }
        }
        
        /// <summary>
        /// Devices to register to, when/if run-state is reached. If serial=0 the
        /// first found device with correct type will be registerd to.
        /// 
        /// </summary>
        [DescriptionAttribute("Devices to register to, when/if run-state is reached. If serial=0 the first found device with correct type will be registerd to.")]
        public CommonTypes.DeviceInstance[] Devices {
            // The property converts between the TArray field and a plain array in both directions.
            get {
                return this.devices;
            }
            set {
                this.devices = value;
            }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id {
            get {
                return 1;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "Prepare";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 252;
            }
        }
        
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            // Same value as Prepare_Response.
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The wire layout is exactly clientId, subscriptions, targetState, sessionTimeOut,
                // devices. ParseBinaryStream reads them in the same order, so reordering either
                // side shifts every later field.
                this.clientId.ToBinaryStream(writer);
                this.subscriptions.ToBinaryStream(writer);
                // StateId is an enum, so it goes through the shared enum helper rather than a
                // ToBinaryStream of its own.
                CalrivoSerializeRoot.WriteEnum<SupervisorTypes.StateId>(this.targetState, writer);
                this.sessionTimeOut.ToBinaryStream(writer);
                this.devices.ToBinaryStream(writer);
            } catch (Exception) {
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                reader.UnPack(out this.clientId);
                reader.UnPack(out this.subscriptions);
                // Same StateId type as the SupervisorTypes alias used when writing.
                this.targetState = CalrivoSerializeRoot.ReadEnum<Brimeto.Core.Supervisor.StateId>(reader);
                reader.UnPack(out this.sessionTimeOut);
                reader.UnPack(out this.devices);
                // Ok
                this.Parsed = ParsedStatus.Ok;
            } catch (Exception) {
                // Error
                this.Parsed = ParsedStatus.Error;
                // Parsed is set to Error before the rethrow, so a caller that catches can still
                // see the failure on the object. Fields read before the failing one already hold
                // the new values.
                throw;
            }
        }
    }
}
