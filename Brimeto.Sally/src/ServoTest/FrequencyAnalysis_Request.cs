/*
 * Carries the parameters of the FrequencyAnalysis command (function 6 on interface 20): an
 * analysis mode, a frequency, an amplitude and a rotation speed. ToBinaryStream writes them in
 * that order, the mode through CalrivoSerializeRoot.WriteEnum and the others through each value's
 * own ToBinaryStream. ParseBinaryStream reads them back in the same order with ReadEnum and
 * Globals.UnPack. Its reply, FrequencyAnalysis_Response, returns a single TS32 frequency.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   [Request]
   public class FrequencyAnalysis_Request: DeviceRequest<FrequencyAnalysis_Request> {

      /// <summary>
      /// FrequencyAnalysis_Response takes this constant as its own Id, so request and reply always
      /// report the same function number.
      /// </summary>
      public const byte Id = 6;

      //--------------------private variable declarations--------------------
      private FreqAnalMode mode;
      private TS32 frequency;
      private TD64 amplitude;
      private TS32 rotationSpeed;

      //--------------------constructor's--------------------
      public FrequencyAnalysis_Request() {
         // A default request uses the Sinus mode, with frequency, amplitude and rotation speed
         // from their types' parameterless constructors.
         mode = FreqAnalMode.Sinus;
         frequency = new TS32();

         amplitude = new TD64();

         rotationSpeed = new TS32();
      }

      public FrequencyAnalysis_Request(FreqAnalMode mode,
                                       TS32 frequency,
                                       TD64 amplitude,
                                       TS32 rotationSpeed) {
         // Values are stored exactly as passed; no range or null checks are made.
         this.mode = mode;
         this.frequency = frequency;
         this.amplitude = amplitude;
         this.rotationSpeed = rotationSpeed;
      }

      //--------------------property's--------------------
      /// <summary>
      /// Type of frequency analysis
      /// </summary>
      [Description("Type of frequency analysis")]
      public FreqAnalMode Mode {
         get { return mode; }
         set { mode = value; }
      }

      /// <summary>
      /// The desired frequency
      /// </summary>
      [Description("The desired frequency")]
      public TS32 Frequency {
         get { return frequency; }
         set { frequency = value; }
      }

      /// <summary>
      /// Amplitude of the stimuli
      /// </summary>
      [Description("Amplitude of the stimuli")]
      public TD64 Amplitude {
         get { return amplitude; }
         set { amplitude = value; }
      }

      /// <summary>
      /// Rotation speed in U32/s
      /// </summary>
      [Description("Rotation speed in U32/s")]
      public TS32 RotationSpeed {
         get { return rotationSpeed; }
         set { rotationSpeed = value; }
      }

      /// <summary>
      /// Determines whether a command is shown in property-grid
      /// </summary>
      [DefaultValue(false)]
      public override bool IsInternal {
         get { return false; }
      }

      //--------------------calculated fields--------------------
      /// <summary>
      /// Static-readonly function Id
      /// </summary>
      [Browsable(false)]
      public override byte Func_Id {
         get { return FrequencyAnalysis_Request.Id; }
      }

      /// <summary>
      /// Function name
      /// </summary>
      [Browsable(false)]
      public override string Func_Name {
         get { return "FrequencyAnalysis"; }
      }

      /// <summary>
      /// Static-readonly Interface Id
      /// </summary>
      [Browsable(false)]
      public override byte Func_InterfaceId {
         get { return 20; }
      }

      /// <summary>
      /// Returns the DefaultTimeOut value
      /// </summary>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
         get { return 0; }
      }

      /// <summary>
      /// Serializes the request out in binary form.
      /// </summary>
      /// <param name="writer"></param>
      public override void ToBinaryStream(BinaryWriter writer) {
         try {
            // The order of these four writes defines the payload layout and has to match
            // ParseBinaryStream. Frequency and rotationSpeed share the TS32 type, so an order
            // change in only one method would swap them without any error.
            CalrivoSerializeRoot.WriteEnum<FreqAnalMode>(mode, writer);
            frequency.ToBinaryStream(writer);
            amplitude.ToBinaryStream(writer);
            rotationSpeed.ToBinaryStream(writer);

         } catch (Exception) {
            throw;
         }
      }

      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            // ReadEnum's result is cast back to FreqAnalMode before it replaces the current mode.
            mode = (FreqAnalMode)CalrivoSerializeRoot.ReadEnum<FreqAnalMode>(reader);
            Globals.UnPack(reader, out frequency);
            Globals.UnPack(reader, out amplitude);
            Globals.UnPack(reader, out rotationSpeed);

            // Parsed is set only when every value was read. On an exception it is set to Failed
            // before rethrowing, and fields unpacked before the failure keep their new values
            // while later ones keep the old.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
