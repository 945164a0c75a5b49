/*
 * Holds the reply to the pump power read for interface 44 and function 16, as two TU32 values:
 * pre-pump power, then boost-pump power. ToBinaryStream writes the two fields and
 * ParseBinaryStream reads them back in the same order, so the field order sets the byte layout.
 * The Parsed flag records whether the last parse finished.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///Read the active setting for pump power laser on FAT board.
    ///Both pre-pump power and boost-pump power setting is deliverd.
    ///For a pump not activated the given power is zero.
    /// </summary>
    [ResponseAttribute]
    [Description("Read the active setting for pump power laser on FAT board.\nBoth pre-pump power and boost-pump power setting is deliverd.\nFor a pump not activated the given power is zero.")]
    public class FatPumpPowerGet_Response : DeviceResponse<FatPumpPowerGet_Response>
    {
        //Class attributes
        public const byte Id = 16;

        //Class Data Members
        private TU32 prePumpPower;
        private TU32 boostPumpPower;

        //Class Constructors
        public FatPumpPowerGet_Response() : base()
        {
            // Both fields get new TU32 instances, so ToBinaryStream has something to write even
            // before any power is set.
            prePumpPower		= new TU32();
            boostPumpPower		= new TU32();
        }

        /// <summary>
        /// Stores the given values as passed; nothing here checks them.
        /// </summary>
        public FatPumpPowerGet_Response(	TU32 prePumpPower, TU32 boostPumpPower) : base()
        {
            this.prePumpPower = prePumpPower;
            this.boostPumpPower = boostPumpPower;
        }
        //Class Properties
        
        [Description(@"Pre pump power in unit (mW)")]
        
        public TU32 PrePumpPower
        {
            get { return prePumpPower; }
            set { prePumpPower = value; }
        }
        
        [Description(@"Boost pump power in unit (mW)")]
        
        public TU32 BoostPumpPower
        {
            get { return boostPumpPower; }
            set { boostPumpPower = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return FatPumpPowerGet_Response.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "FatPumpPowerGet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                                // Pre-pump power goes first and boost-pump power second;
                                // ParseBinaryStream reads in this same order, and changing one
                                // without the other would swap the two powers.
                                prePumpPower.ToBinaryStream(writer);
                boostPumpPower.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                                // Each out call assigns the field directly, replacing whatever
                                // value the object held before.
                                Globals.UnPack(reader, out prePumpPower);
                Globals.UnPack(reader, out boostPumpPower);
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Marked failed before the rethrow, so a caller that catches the error can still
                // tell the reply was not fully read; if the second read throws, prePumpPower
                // already holds the new value.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
