/*
 * Carries a PcsTest event reported from the server with three fields: two TBool flags and a TU16
 * status bitmask. The constructors set the fields, and the overrides report a fixed id, name and
 * interface id. ToBinaryStream writes successful, powerOn and powerModuleStatus, and
 * ParseBinaryStream reads them back in that order. The parse sets Parsed to Done_OK or Error.
 */
using System;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.PcsTest //interface: PcsTest
{
    [DeviceEvent]
    public class PowerUpFinished_Event : DeviceEventFromServer<PowerUpFinished_Event>
    {
        /// <summary>
        /// Event Id from prototype.
        /// </summary>
        public const byte Id = 1;
        
 

        #region Event Fields/Properties:

        /// <summary>
        /// First value on the wire. The default constructor sets it to a new TBool.
        /// </summary>
        Brimeto.Types.TBool successful;
        [Description("")]
        public Brimeto.Types.TBool Successful 
        { 
            get { return this.successful; }
            set { this.successful = value; }
        }
        /// <summary>
        /// Second value on the wire, between successful and powerModuleStatus.
        /// </summary>
        Brimeto.Types.TBool powerOn;
        [Description("")]
        public Brimeto.Types.TBool PowerOn 
        { 
            get { return this.powerOn; }
            set { this.powerOn = value; }
        }
        /// <summary>
        /// Third and last value on the wire. It is the only field the default constructor gives an
        /// explicit number, 0.
        /// </summary>
        Brimeto.Types.TU16 powerModuleStatus;
        [Description("Bitmask for current status (using Enu PowerModule).")]
        public Brimeto.Types.TU16 PowerModuleStatus 
        { 
            get { return this.powerModuleStatus; }
            set { this.powerModuleStatus = value; }
        }		
		
		#endregion
		#region Construction/Destruction:
		
		/// <summary>
		/// The flags take their TBool defaults, and the status starts as TU16 holding 0, so no bit
		/// is set.
		/// </summary>
		public PowerUpFinished_Event ()
            :base()
        {
			//
			//Initialize with no parameters
			//
			
			this.successful =  new TBool();
			this.powerOn =  new TBool();
			this.powerModuleStatus =  new TU16((ushort)0);
		}
		
		/// <summary>
		/// Stores the three arguments as given, in wire order.
		/// </summary>
		public PowerUpFinished_Event(Brimeto.Types.TBool successful, Brimeto.Types.TBool powerOn, Brimeto.Types.TU16 powerModuleStatus)
            :base()
        {
			//
			//Initialize with all parameters
			//
			this.successful = successful;
			this.powerOn = powerOn;
			this.powerModuleStatus = powerModuleStatus;
		}
        
        #endregion
 
		
		#region DeviceEvent members:
        
        /// <summary>
        /// Read-only property returning the EventId.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns the literal 1, the same number as the Id constant. Changing either one alone
            // makes them differ.
            get { return (byte)1; }
        }
		
		/// <summary>
        /// Read-only property returning whether the event is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Always false for this event.
            get { return false; }
        }
        
        /// <summary>
        /// Read-only property returning the name of the event.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            // Fixed text, the same for every instance.
            get { return "PowerUpFinished"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                // Fixed literal, independent of the event's fields.
                return (byte)15;
            }
        }
        
		#endregion
		
		#region XrtSerialize members:
        
        /// <summary>
        /// The write order successful, powerOn, powerModuleStatus must match ParseBinaryStream. The
        /// catch rethrows unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                successful.ToBinaryStream(writer);
                powerOn.ToBinaryStream(writer);
                powerModuleStatus.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Reads the two TBools and then the TU16, in write order, and marks Parsed as Done_OK only
        /// after all three reads. Any exception sets Error and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TBool>(reader, out successful);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TBool>(reader, out powerOn);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU16>(reader, out powerModuleStatus);
                this.Parsed = Brimeto.Types.ParsedStatus.Done_OK;
            }
            catch (Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
        #endregion		
	}		
}
