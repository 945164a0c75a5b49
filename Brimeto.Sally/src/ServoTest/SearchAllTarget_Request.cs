/*
 * Carries a single on/off flag for the SearchAllTarget command (function 8 on interface 20) and
 * serializes it as the whole request payload. ToBinaryStream writes the flag and ParseBinaryStream
 * reads it back. Parsed is then marked Parsed, or Failed before rethrowing when reading throws.
 * The reply has no payload.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   [Request]
   [Description("Search the hole seach-window and log all target. The trace-mask Search the hole seach-window and log all target. "
   +"The trace-mask Search the hole seach-window and log all targets. The trace-mask seachTarget should bee set.")]
   public class SearchAllTarget_Request: DeviceRequest<SearchAllTarget_Request> {

      /// <summary>
      /// SearchAllTarget_Response takes this value as its Id, so both sides of the command report
      /// function 8.
      /// </summary>
      public const byte Id = 8;

      //--------------------private variable declarations--------------------
      private TBool on;

      //--------------------constructor's--------------------
      public SearchAllTarget_Request() {
         // A default request holds a TBool built by its parameterless constructor.
         on = new TBool();
      }

      public SearchAllTarget_Request(TBool on) {
         this.on = on;
      }

      //--------------------property's--------------------
      [Description(null)]
      public TBool On {
         get { return on; }
         set { on = value; }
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
         get { return SearchAllTarget_Request.Id; }
      }

      /// <summary>
      /// Function name
      /// </summary>
      [Browsable(false)]
      public override string Func_Name {
         get { return "SearchAllTarget"; }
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
            // The flag is the only field, so the payload is exactly one serialized TBool, and
            // ParseBinaryStream must read just that.
            on.ToBinaryStream(writer);

         } catch (Exception) {
            throw;
         }
      }

      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            Globals.UnPack(reader, out on);

            // Reached only after UnPack returns; an exception skips this line and the catch
            // records Failed.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
