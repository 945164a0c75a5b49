/*
 * Builds and parses the StepperMotorStart command, function id 18 on interface 45, which sends
 * four fields in a fixed order: steps, target, frequency and current setting. The numeric fields
 * write themselves and are read back through Globals.UnPack. The StepperMotorTarget enum goes
 * through CalrivoSerializeRoot.WriteEnum and ReadEnum instead. ToBinaryStream and
 * ParseBinaryStream must list the fields in the same order. StepperMotorStart_Response has the
 * same id and an empty body, and StepperMotorStop_Request uses id 19.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StepperMotorStart_Request

    [Request]
    public class StepperMotorStart_Request : DeviceRequest<StepperMotorStart_Request>  
    {
        /// <summary>
        /// Equal to Func_Id and StepperMotorStart_Response.Id; change them together.
        /// </summary>
        public const byte Id = 18;
        public StepperMotorStart_Request()
        {
            steps = new TS32();
            // A default-built request targets StepperMotorTarget.StepperCount until Target is set
            // or a parse replaces it.
            target = StepperMotorTarget.StepperCount;
            frequency = new TU16();
            currentSetting = new TU8();
        }
        /// <summary>
        /// Parameters follow the order in which ToBinaryStream writes the fields.
        /// </summary>
        public StepperMotorStart_Request(
            TS32 steps,
            StepperMotorTarget target,
            TU16 frequency,
            TU8 currentSetting)
        {
            this.steps = steps;
            this.target = target;
            this.frequency = frequency;
            this.currentSetting = currentSetting;
        }
        private TS32 steps;
        private StepperMotorTarget target;
        private TU16 frequency;
        private TU8 currentSetting;
        [Description("The number of steps, with sign.")]    
        public TS32 Steps
        {
            get { return steps; }
            set { steps = value; }
        }
        [Description(null)]    
        public StepperMotorTarget Target
        {
            get { return target; }
            set { target = value; }
        }
        [Description("Number of steps per second.")]    
        public TU16 Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }
        [Description("Sets the current according to D0 to D4 of register 2 of uPD168111A")]    
        public TU8 CurrentSetting
        {
            get { return currentSetting; }
            set { currentSetting = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 18; ; }
        }
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StepperMotorStart"; }    
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
           get { return 45; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        /// <summary>
        /// Write the packet contents to the writer in binary format
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Steps goes first, and ParseBinaryStream reads it first as well. For example, a
                // request with Steps -200, Frequency 100 and CurrentSetting 3 is written as steps,
                // target, frequency, current setting, and must be read back in that same order.
                steps.ToBinaryStream(writer);
                // The enum goes through WriteEnum so its encoded size is whatever
                // CalrivoSerializeRoot defines, not the C# enum's size.
                CalrivoSerializeRoot.WriteEnum<StepperMotorTarget>(target, writer);
                frequency.ToBinaryStream(writer);
                currentSetting.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Extract the instance variables from the supplied stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(
            BinaryReader reader,
            int count)
        {
            try
            {
                Globals.UnPack(reader, out steps);
                // The enum is read at the position where WriteEnum wrote it, and the cast turns
                // the value ReadEnum returns into the field's enum type.
                target = (StepperMotorTarget)CalrivoSerializeRoot.ReadEnum<StepperMotorTarget>(reader);
                Globals.UnPack(reader, out frequency);
                Globals.UnPack(reader, out currentSetting);

                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, so after ParseFailed the
                // object can hold a mix of old and new settings.
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }

    }

    #endregion
}
