/*
 * Builds the request that selects a shutter regulation strategy on interface 0x05 under function
 * Id 0x08. Along with the strategy it carries upper and lower luminance thresholds and a fixed
 * shutter value. ToBinaryStream writes the strategy enum through CalrivoSerializeRoot and then the
 * three values. ParseBinaryStream reads them back in that order and sets Parsed to OK only after
 * all four reads succeed. The SetShutterStrategy response with the same Id is its reply.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{ 
    [Description(@"Strategy for shutter regulation can be changed. Default strategy is DynMinLumiValue")]
    [Request]
    public class SetShutterStrategy_Request : DeviceRequest<SetShutterStrategy_Request>
    {
        [Browsable(false)]
        public const Byte Id = 0x08;

        private ShutterStrategy strategy;
        private TU8 lumiThresholdUpper;
        private TU8 lumiThresholdLower;
        private TU8 staticShutterToUse;

        /// <summary>
        /// The default thresholds are 150 for upper and 90 for lower. The strategy starts at the
        /// ShutterStrategy member with value 0, and the fixed shutter value starts at a default
        /// TU8.
        /// </summary>
        public SetShutterStrategy_Request()
        {
            strategy = 0;
            lumiThresholdUpper = new TU8(150);
            lumiThresholdLower = new TU8(90);
            staticShutterToUse = new TU8();
        }

        public SetShutterStrategy_Request(ShutterStrategy strategy, TU8 lumiThresholdUpper, TU8 lumiThresholdLower, TU8 staticShutterToUse)
        {
            this.strategy = strategy;
            this.lumiThresholdUpper = lumiThresholdUpper;
            this.lumiThresholdLower = lumiThresholdLower;
            this.staticShutterToUse = staticShutterToUse;
        }


        [Description(@"Please look at description for enum type shutter strategy")]
        public ShutterStrategy Strategy
        {
            get
            {
                return strategy;
            }

            set
            {
                strategy = value;
            }
        }


        [Description(@"Set upper luminance threshold")]
        public TU8 LumiThresholdUpper
        {
            get
            {
                return lumiThresholdUpper;
            }

            // The setters store values as given, with no check that the lower threshold stays
            // below the upper one.
            set
            {
                lumiThresholdUpper = value;
            }
        }


        [Description(@"Set lower luminance threshold")]
        public TU8 LumiThresholdLower
        {
            get
            {
                return lumiThresholdLower;
            }

            set
            {
                lumiThresholdLower = value;
            }
        }


        [Description(@"Set a value for fixed shutter")]
        public TU8 StaticShutterToUse
        {
            get
            {
                return staticShutterToUse;
            }

            set
            {
                staticShutterToUse = value;
            }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override String Func_Name
        {
            get { return "SetShutterStrategy"; }
        }

        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get { return 0x05; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0x0000; }
        }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Write order: strategy enum, upper threshold, lower threshold, static shutter.
                // All four are always sent, even though the static value may only matter for some
                // strategies.
                CalrivoSerializeRoot.WriteEnum<ShutterStrategy>(strategy, writer);
                lumiThresholdUpper.ToBinaryStream(writer);
                lumiThresholdLower.ToBinaryStream(writer);
                staticShutterToUse.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the write order. An exception leaves the fields read so far updated,
                // sets Parsed to Failed and is rethrown.
                strategy = (ShutterStrategy) CalrivoSerializeRoot.ReadEnum<ShutterStrategy>(reader);
                Globals.UnPack(reader, out lumiThresholdUpper);
                Globals.UnPack(reader, out lumiThresholdLower);
                Globals.UnPack(reader, out staticShutterToUse);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
