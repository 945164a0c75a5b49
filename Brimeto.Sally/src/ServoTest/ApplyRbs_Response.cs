using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   /// <summary>
   /// Reply to ApplyRbs_Request. It has no payload.
   /// </summary>
   [Response]
   public class ApplyRbs_Response : DeviceResponse<ApplyRbs_Response> {

      /// <summary>
      /// Shares Id 7 with the request so the reply can be matched to it.
      /// </summary>
      public const byte Id = ApplyRbs_Request.Id;

      //--------------------constructor's--------------------
      public ApplyRbs_Response() {
      }
      
      //--------------------property's--------------------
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
         get { return ApplyRbs_Response.Id; }
      }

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
      /// Serializes the response out in binary form.
      /// </summary>
      /// <param name="writer"></param>
      public override void ToBinaryStream(BinaryWriter writer) {
         // Nothing is written, so the response body is empty on the wire.
         try {
            
         } catch (Exception) {
            throw;
         }
      }

      /// <summary>
      /// No bytes are read and count is ignored. Any payload that is present is left in the reader.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            // Parsing always succeeds here because no read can fail.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
