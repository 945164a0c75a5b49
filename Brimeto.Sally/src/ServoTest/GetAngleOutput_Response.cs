using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   /// <summary>
   /// Reply to GetAngleOutput_Request. It carries a validity flag followed by the horizontal and
   /// vertical angles.
   /// </summary>
   [Response]
   [Description("Get the last angles if we have an ongoing angle output event.")]
   public class GetAngleOutput_Response : DeviceResponse<GetAngleOutput_Response> {

      /// <summary>
      /// Shares Id 9 with the request.
      /// </summary>
      public const byte Id = GetAngleOutput_Request.Id;

      //--------------------private variable declarations--------------------
      private TBool valid;
      private TD64 hor;
      private TD64 vert;

      //--------------------constructor's--------------------
      public GetAngleOutput_Response() {
         // Defaults to freshly constructed values for the flag and both angles until the message
         // is parsed or set.
         valid = new TBool();
         hor = new TD64();
         vert = new TD64();
      }

      public GetAngleOutput_Response(TBool valid,
                                     TD64 hor,
                                     TD64 vert) {
         this.valid = valid;
         this.hor = hor;
         this.vert = vert;
      }

      //--------------------property's--------------------
      /// <summary>
      /// Tells if we gets any angles.
      /// </summary>
      [Description("Tells if we gets any angles.")]
      public TBool Valid {
         get { return valid; }
         set { valid = value; }
      }

      /// <summary>
      /// Last horizontal output angle.
      /// </summary>
      [Description("Last horizontal output angle.")]
      public TD64 Hor {
         get { return hor; }
         set { hor = value; }
      }

      /// <summary>
      /// Last verticall output angle.
      /// </summary>
      [Description("Last verticall output angle.")]
      public TD64 Vert {
         get { return vert; }
         set { vert = value; }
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
         get { return GetAngleOutput_Response.Id; }
      }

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
      /// Serializes the response out in binary form.
      /// </summary>
      /// <param name="writer"></param>
      public override void ToBinaryStream(BinaryWriter writer) {
         try {
            // The wire order is valid, hor, vert. ParseBinaryStream reads in the same order.
            valid.ToBinaryStream(writer);
            hor.ToBinaryStream(writer);
            vert.ToBinaryStream(writer);

         } catch (Exception) {
            throw;
         }
      }

      /// <summary>
      /// Count is ignored. Exactly one TBool and two TD64 values are read.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            // The flag is read first. Hor and Vert are read in every case, whatever the flag
            // holds.
            Globals.UnPack(reader, out valid);
            Globals.UnPack(reader, out hor);
            Globals.UnPack(reader, out vert);

            // Marked Parsed only after all three fields have been read.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
