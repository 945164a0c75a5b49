/*
 * Builds the request that configures false target rejection on interface 0x05 under function Id
 * 0x06. It has five fields: an on/off flag, a search window height and width, a noise level and an
 * auto-settings flag. ToBinaryStream writes all five in a fixed order, and ParseBinaryStream reads
 * them in that same order. Parsed is set to OK only after every read succeeds. The response class
 * with the same Id and Func_Name is its reply.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{ 
    [Description(@"Set parameters for false target rejection algorithm")]
    [Request]
    public class SetFalseTargetRejection_Request : DeviceRequest<SetFalseTargetRejection_Request>
    {
        [Browsable(false)]
        public const Byte Id = 0x06;

        private TBool isActive;
        private TU32 windowHeight;
        private TU32 windowWidth;
        private TU8 noiseLevel;
        private TBool autoSettings;


        /// <summary>
        /// The window size and noise level start at 10. The two flags take whatever value a default
        /// TBool holds.
        /// </summary>
        public SetFalseTargetRejection_Request()
        {
            isActive = new TBool();
            windowHeight = new TU32(10);
            windowWidth = new TU32(10);
            noiseLevel = new TU8(10);
            autoSettings = new TBool();
        }

        public SetFalseTargetRejection_Request(TBool isActive, TU32 windowHeight, TU32 windowWidth, TU8 noiseLevel, TBool autoSettings)
        {
            this.isActive = isActive;
            this.windowHeight = windowHeight;
            this.windowWidth = windowWidth;
            this.noiseLevel = noiseLevel;
            this.autoSettings = autoSettings;
        }


        /// <summary>
        /// The description calls the other fields irrelevant when this is off, but serialization
        /// still sends them, so the wire layout never depends on this flag.
        /// </summary>
        [Description(@"Turn on or off false false target rejection. If false no other parameters are relevant")]
        public TBool IsActive
        {
            get
            {
                return isActive;
            }

            set
            {
                isActive = value;
            }
        }


        [Description(@"Height of search window  (Relevant when Autosettings is false)")]
        public TU32 WindowHeight
        {
            get
            {
                return windowHeight;
            }

            set
            {
                windowHeight = value;
            }
        }


        [Description(@"Width of search window (Relevant when Autosettings is false)")]
        public TU32 WindowWidth
        {
            get
            {
                return windowWidth;
            }

            set
            {
                windowWidth = value;
            }
        }


        [Description(@"How much brighter a point (within the search window) in the off frame must be in order to reject target  (Relevant when Autosettings is false)")]
        public TU8 NoiseLevel
        {
            get
            {
                return noiseLevel;
            }

            set
            {
                noiseLevel = value;
            }
        }


        /// <summary>
        /// This setter stores the value only. The window and noise fields are still kept and sent
        /// whatever this flag holds.
        /// </summary>
        [Description(@"Defaulted to true: Algorithm regulates it parameters by it self, otherwise supplied parameters applies")]
        public TBool AutoSettings
        {
            get
            {
                return autoSettings;
            }

            set
            {
                autoSettings = value;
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
            get { return "SetFalseTargetRejection"; }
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
                // The write order is isActive, windowHeight, windowWidth, noiseLevel,
                // autoSettings. ParseBinaryStream relies on exactly this sequence.
                isActive.ToBinaryStream(writer);
                windowHeight.ToBinaryStream(writer);
                windowWidth.ToBinaryStream(writer);
                noiseLevel.ToBinaryStream(writer);
                autoSettings.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Fields are read in the write order. A failure partway leaves the earlier fields
                // updated and the later ones unchanged, with Parsed set to Failed before the
                // rethrow.
                Globals.UnPack(reader, out isActive);
                Globals.UnPack(reader, out windowHeight);
                Globals.UnPack(reader, out windowWidth);
                Globals.UnPack(reader, out noiseLevel);
                Globals.UnPack(reader, out autoSettings);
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
