using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   /// <summary>
   /// Reply to FrequencyAnalysis_Request. It carries a single frequency value.
   /// </summary>
   [Response]
   public class FrequencyAnalysis_Response : DeviceResponse<FrequencyAnalysis_Response> {

      /// <summary>
      /// Uses the request's Id, so this response matches request 6 on interface 20.
      /// </summary>
      public const byte Id = FrequencyAnalysis_Request.Id;

      //--------------------private variable declarations--------------------
      private TS32 frequency;

      //--------------------constructor's--------------------
      public FrequencyAnalysis_Response() {
         // A frequency of zero is the value this message holds until it is parsed or set.
         frequency = new TS32(0);
      }

      public FrequencyAnalysis_Response(TS32 frequency) {
         this.frequency = frequency;
      }

      //--------------------property's--------------------
      /// <summary>
      /// The desired frequency
      /// </summary>
      [Description("The desired frequency")]
      public TS32 Frequency {
         get { return frequency; }
         set { frequency = value; }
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
         get { return FrequencyAnalysis_Response.Id; }
      }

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
      /// Serializes the response out in binary form.
      /// </summary>
      /// <param name="writer"></param>
      public override void ToBinaryStream(BinaryWriter writer) {
         try {
            // The frequency is the only field on the wire. It must stay in step with the single
            // UnPack in ParseBinaryStream.
            frequency.ToBinaryStream(writer);

         } catch (Exception) {
            throw;
         }
      }

      /// <summary>
      /// The count argument is ignored. Exactly one TS32 is read, whatever the stated count.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            Globals.UnPack(reader, out frequency);

            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            // On a read error the message is marked Failed before the exception is rethrown, so
            // callers can check Parsed as well as catch the exception.
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
