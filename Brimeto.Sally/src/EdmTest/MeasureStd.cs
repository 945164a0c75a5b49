/*
 * Defines function 0x1B on interface 0x15, a measurement command whose request carries a target
 * standard deviation and an amplitude window. The response carries no fields, so the only
 * information it returns is that a reply of this id was parsed. The request serializes its three
 * values in a fixed order, wantedStd, minAmplitude, maxAmplitude, and ParseBinaryStream reads them
 * back in that same order. Reordering either side without the other would shift every value.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>Starts a standard measurement and average the distances until the given standard deviation in reached.</summary>
    [Description("Starts a standard measurement and average the distances until the given standard deviation in reached.")]
    [Brimeto.Types.Request]
    public class MeasureStd_Request : DeviceRequest<MeasureStd_Request>
    {
        /// <summary>
        /// Equal to Func_Id and shared with MeasureStd_Response, which pairs the two messages.
        /// </summary>
        public const byte Id = 0x1B;
        
        /// <summary>
        /// A TD64 in millimetres, per the Description on WantedStd; this class passes it through
        /// unchanged.
        /// </summary>
        private TD64 wantedStd;
        
        /// <summary>
        /// Together with maxAmplitude this forms the amplitude window. Nothing here checks that the
        /// minimum is below the maximum; both are sent as given.
        /// </summary>
        private TS32 minAmplitude;
        
        private TS32 maxAmplitude;
        
        public MeasureStd_Request()
        {
            // Each field starts as a new instance, so a default request can be serialized without
            // any field being null.
            this.wantedStd = new TD64();
            this.minAmplitude = new TS32();
            this.maxAmplitude = new TS32();
        }
        
        public MeasureStd_Request(TD64 wantedStd, TS32 minAmplitude, TS32 maxAmplitude)
        {
            this.wantedStd = wantedStd;
            this.minAmplitude = minAmplitude;
            this.maxAmplitude = maxAmplitude;
        }
        
        [Description("Wanted standard deviation in the unit mm")]
        public TD64 WantedStd
        {
            get { return wantedStd; }
            set {wantedStd = value;}
        }// wantedStd 
        
        [Description("The calculated mean distance will exclude single shot distances with an amplitude below this limit.")]
        public TS32 MinAmplitude
        {
            get { return minAmplitude; }
            set {minAmplitude = value;}
        }// minAmplitude 
        
        [Description("The calculated mean distance will exclude single shot distances with an amplitude above this limit.")]
        public TS32 MaxAmplitude
        {
            get { return maxAmplitude; }
            set {maxAmplitude = value;}
        }// maxAmplitude 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1B;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "MeasureStd";}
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
        /// The first value on the wire is wantedStd, followed by minAmplitude and then
        /// maxAmplitude; that order is the whole layout of the payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.wantedStd.ToBinaryStream(writer);
                this.minAmplitude.ToBinaryStream(writer);
                this.maxAmplitude.ToBinaryStream(writer);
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
                // Must follow the same order as ToBinaryStream; if one field fails to unpack, the
                // fields read before it keep their new values and the rest keep their old ones.
                Globals.UnPack(reader, out this.wantedStd);
                Globals.UnPack(reader, out this.minAmplitude);
                Globals.UnPack(reader, out this.maxAmplitude);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Marks the request as failed, which can leave it partly overwritten, before the
                // exception is passed on.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Starts a standard measurement and average the distances until the given standard deviation in reached.</summary>
    [Description("Starts a standard measurement and average the distances until the given standard deviation in reached.")]
    [Brimeto.Types.Response]
    public class MeasureStd_Response : DeviceResponse<MeasureStd_Response>
    {
        public const byte Id = 0x1B;
        
        /// <summary>
        /// Has no fields; the reply only acknowledges function 0x1B.
        /// </summary>
        public MeasureStd_Response()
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
            get { return 0x1B;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "MeasureStd";}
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
        /// Writes nothing, matching the empty payload.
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
        /// Reads nothing and always marks the response Complete.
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
}
