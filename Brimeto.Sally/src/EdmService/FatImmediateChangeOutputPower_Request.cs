/*
 * Describes the command that changes the boost pump output power and also passes the reference
 * pulse amplitude expected afterwards. Two signed 32-bit values, power first and amplitude second,
 * make up the whole payload. ToBinaryStream writes them and ParseBinaryStream reads them in that
 * order. The response carries no data and shares function id 28.
 */
namespace Brimeto.Sally.EdmService
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Brimeto.Sally;
    
    #region Request & responses
    [DescriptionAttribute(@"This request is a help to change output power without changing measure mode.
You must also add the expected amplitude on reference pulse so FW can change the control limits for reference pulse.
The request will automatically put FAT board power in FatPowerState_SeedLaser before changing boost pump power
and then change back to earlier power state on FAT board. This to avoid that laser security functionallity will trigg.
If you only change power on boost pump, measurements may still fail since FW doesn't get information about the change
of reference pulse amplitude.")]
    [RequestAttribute()]
    public class FatImmediateChangeOutputPower_Request
      : DeviceRequest<FatImmediateChangeOutputPower_Request>
    {
        public const byte Id = 28;
    	/// <summary>
    	/// Signed 32-bit power value. No range or sign check is made before it is sent.
    	/// </summary>
    	private Brimeto.Types.TS32 _baPower;
    	/// <summary>
    	/// Sent after the power value in the same message, so both reach the device together.
    	/// </summary>
    	private Brimeto.Types.TS32 _excpectedReferenceAmplitude;
    
        /// <summary>
        /// Fresh default TS32 values make an unset request serializable.
        /// </summary>
        public FatImmediateChangeOutputPower_Request()
        {
            _baPower = new TS32();
            _excpectedReferenceAmplitude = new TS32();
        }
        
        /// <summary>
        /// The arguments follow wire order, power then amplitude, and are stored unchecked.
        /// </summary>
        public FatImmediateChangeOutputPower_Request(Brimeto.Types.TS32 baPower, Brimeto.Types.TS32 excpectedReferenceAmplitude)
        {
            this._baPower = baPower;
            this._excpectedReferenceAmplitude = excpectedReferenceAmplitude;
        }
        
        [DescriptionAttribute(@"Wanted power on boost pump.")]
        public Brimeto.Types.TS32 BaPower
        {
            get { return _baPower; }
            set { _baPower = value; }
        }
        
        [DescriptionAttribute(@"Excpected reference pulse amplitude after the output power change.")]
        public Brimeto.Types.TS32 ExcpectedReferenceAmplitude
        {
            get { return _excpectedReferenceAmplitude; }
            set { _excpectedReferenceAmplitude = value; }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            // Same literal as Id and as the response's Func_Id, so all three must change together.
            get { return 28; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "FatImmediateChangeOutputPower"; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }
        
        [BrowsableAttribute(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)0; }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Power is written first, then amplitude. ParseBinaryStream depends on this exact
                // order because the stream has no field markers.
                _baPower.ToBinaryStream(writer);
                _excpectedReferenceAmplitude.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try	
            {
                // If reading the amplitude fails, the power field has already been overwritten,
                // while Parsed ends as incomplete.
                Globals.UnPack<Brimeto.Types.TS32>(reader, out _baPower);
                Globals.UnPack<Brimeto.Types.TS32>(reader, out _excpectedReferenceAmplitude);
                // Reached only when both values were read.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the message incomplete, then rethrows with the original stack trace.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
