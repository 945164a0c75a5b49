using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   /// <summary>
   /// Request with function id 9 on interface 20. It has no payload and asks for the latest
   /// horizontal and vertical angles.
   /// </summary>
   [Request]
   [Description("Get the last angles if we have an ongoing angle output event.")]
   public class GetAngleOutput_Request: DeviceRequest<GetAngleOutput_Request> {

      /// <summary>
      /// GetAngleOutput_Response uses this value as its Id.
      /// </summary>
      public const byte Id = 9;

      //--------------------constructor's--------------------
      public GetAngleOutput_Request() {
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
         get { return GetAngleOutput_Request.Id; }
      }

      /// <summary>
      /// Function name
      /// </summary>
      [Browsable(false)]
      public override string Func_Name {
         get { return "GetAngleOutput"; }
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
         // Empty body, so the request consists of its ids only.
         try {

         } catch (Exception) {
            throw;
         }
      }

      /// <summary>
      /// Nothing is read and count is ignored.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {

            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
