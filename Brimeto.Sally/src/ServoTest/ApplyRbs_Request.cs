/*
 * Holds the parameters of the ApplyRbs command (function 7 on interface 20) and converts them to
 * and from a binary stream. Callers fill it through the parameter constructor or the properties.
 * ToBinaryStream then writes mode, amplitude, speed and changeProb in that fixed order.
 * ParseBinaryStream reads the same four values back in the same order and records the outcome in
 * Parsed. The matching ApplyRbs_Response carries no data.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   [Request]
   public class ApplyRbs_Request: DeviceRequest<ApplyRbs_Request> {

      /// <summary>
      /// ApplyRbs_Response reuses this constant as its own Id, so request and reply always share
      /// function number 7, and changing it here changes both.
      /// </summary>
      public const byte Id = 7;

      //--------------------private variable declarations--------------------
      private ApplyRbsMode mode;
      private TD64 amplitude;
      private TD64 speed;
      private TU8 changeProb;

      //--------------------constructor's--------------------
      public ApplyRbs_Request() {
         // A default request uses mode None, and each numeric parameter comes from its type's
         // parameterless constructor.
         mode = ApplyRbsMode.None;
         amplitude = new TD64();
         speed = new TD64();
         changeProb = new TU8();
      }

      public ApplyRbs_Request(ApplyRbsMode mode,
                              TD64 amplitude,
                              TD64 speed,
                              TU8 changeProb) {
         // Arguments are stored as given, with no range or null checks.
         this.mode = mode;
         this.amplitude = amplitude;
         this.speed = speed;
         this.changeProb = changeProb;
      }

      //--------------------property's--------------------
      [Description(null)]
      public ApplyRbsMode Mode {
         get { return mode; }
         set { mode = value; }
      }

      [Description(null)]
      public TD64 Amplitude {
         get { return amplitude; }
         set { amplitude = value; }
      }

      [Description(null)]
      public TD64 Speed {
         get { return speed; }
         set { speed = value; }
      }

      [Description(null)]
      public TU8 ChangeProb {
         get { return changeProb; }
         set { changeProb = value; }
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
         get { return ApplyRbs_Request.Id; }
      }

      /// <summary>
      /// Function name
      /// </summary>
      [Browsable(false)]
      public override string Func_Name {
         get { return "ApplyRbs"; }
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
            // The order of these writes is the payload layout and must match ParseBinaryStream.
            // Amplitude and speed are both TD64, so swapping them in only one of the two methods
            // would not throw but would silently exchange the two values.
            CalrivoSerializeRoot.WriteEnum<ApplyRbsMode>(mode, writer);
            amplitude.ToBinaryStream(writer);
            speed.ToBinaryStream(writer);
            changeProb.ToBinaryStream(writer);

         } catch (Exception) {
            throw;
         }
      }

      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            mode = (ApplyRbsMode)CalrivoSerializeRoot.ReadEnum<ApplyRbsMode>(reader);
            Globals.UnPack(reader, out amplitude);
            Globals.UnPack(reader, out speed);
            Globals.UnPack(reader, out changeProb);

            // Parsed is set only after all four reads succeed. If any read throws, Parsed becomes
            // Failed and the exception is rethrown, and fields read before the failure keep their
            // new values.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
