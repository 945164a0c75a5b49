/*
 * Represents the empty reply to SearchAllTarget: it carries no fields, writes nothing to the
 * stream and reads nothing from it. Its function number comes from the request's constant and it
 * reports interface 20, so request and reply share both identifiers.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   [Response]
   [Description("Search the hole seach-window and log all target. The trace-mask Search the hole seach-window and log all target. "
   +"The trace-mask Search the hole seach-window and log all targets. The trace-mask seachTarget should bee set.")]
   public class SearchAllTarget_Response : DeviceResponse<SearchAllTarget_Response> {

      /// <summary>
      /// Tied to SearchAllTarget_Request.Id, so changing the request's number moves the reply's
      /// number with it.
      /// </summary>
      public const byte Id = SearchAllTarget_Request.Id;

      //--------------------constructor's--------------------
      public SearchAllTarget_Response() {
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
         get { return SearchAllTarget_Response.Id; }
      }

      /// <summary>
      /// The name matches the request's Func_Name, keeping both sides of the command under one
      /// label.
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
      /// Serializes the response out in binary form.
      /// </summary>
      /// <param name="writer"></param>
      public override void ToBinaryStream(BinaryWriter writer) {
         // Nothing is written here, so the serialized reply body is empty.
         try {
            
         } catch (Exception) {
            throw;
         }
      }

      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            // No bytes are consumed from the reader; the status is set to Parsed straight away.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
