/*
 * Holds the nine-value reply to SendTrackerUartCmd (function 10 on interface 20) and moves it to
 * and from a binary stream. ToBinaryStream and ParseBinaryStream both walk the fields in
 * declaration order, each field through its own ToBinaryStream on write and Globals.UnPack on
 * read, with crc16 last. Parsed reports whether the last read completed or threw.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   [Response]
   public class SendTrackerUartCmd_Response : DeviceResponse<SendTrackerUartCmd_Response> {

      /// <summary>
      /// Derived from SendTrackerUartCmd_Request.Id, so request and reply always match on function
      /// 10.
      /// </summary>
      public const byte Id = SendTrackerUartCmd_Request.Id;

      //--------------------private variable declarations--------------------
      private TS32 ix;
      private TS32 iy;
      private TU32 quantity;
      private TS8 status;
      private TU8 frameSize;
      private TU8 shutter;
      private TU8 trackerDebug;
      private TU16 timeStamp;
      private TU16 crc16;

      //--------------------constructor's--------------------
      public SendTrackerUartCmd_Response() {
         // A default reply holds every field from its type's parameterless constructor, which is
         // the state a new instance has before ParseBinaryStream fills it.
         ix = new TS32();
         iy = new TS32();
         quantity = new TU32();
         status = new TS8();
         frameSize = new TU8();
         shutter = new TU8();
         trackerDebug = new TU8();
         timeStamp = new TU16();
         crc16 = new TU16();
      }

      public SendTrackerUartCmd_Response(TS32 ix,
                                         TS32 iy,
                                         TU32 quantity,
                                         TS8 status,
                                         TU8 frameSize,
                                         TU8 shutter,
                                         TU8 trackerDebug,
                                         TU16 timeStamp,
                                         TU16 crc16) {
         // Values are kept as passed; crc16 is stored as given and is not computed from the other
         // fields.
         this.ix = ix;
         this.iy = iy;
         this.quantity = quantity;
         this.status = status;
         this.frameSize = frameSize;
         this.shutter = shutter;
         this.trackerDebug = trackerDebug;
         this.timeStamp = timeStamp;
         this.crc16 = crc16;
      }

      //--------------------property's--------------------
      [Description(null)]
      public TS32 Ix {
         get { return ix; }
         set { ix = value; }
      }

      [Description(null)]
      public TS32 Iy {
         get { return iy; }
         set { iy = value; }
      }

      [Description(null)]
      public TU32 Quantity {
         get { return quantity; }
         set { quantity = value; }
      }

      [Description(null)]
      public TS8 Status {
         get { return status; }
         set { status = value; }
      }

      [Description(null)]
      public TU8 FrameSize {
         get { return frameSize; }
         set { frameSize = value; }
      }

      [Description(null)]
      public TU8 Shutter {
         get { return shutter; }
         set { shutter = value; }
      }

      [Description(null)]
      public TU8 TrackerDebug {
         get { return trackerDebug; }
         set { trackerDebug = value; }
      }

      [Description(null)]
      public TU16 TimeStamp {
         get { return timeStamp; }
         set { timeStamp = value; }
      }

      [Description(null)]
      public TU16 Crc16 {
         get { return crc16; }
         set { crc16 = value; }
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
         get { return SendTrackerUartCmd_Response.Id; }
      }

      [Browsable(false)]
      public override string Func_Name {
         get { return "SendTrackerUartCmd"; }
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
            // This order is the payload layout and has to match ParseBinaryStream field for field.
            // Ix and iy are both TS32, the three TU8 fields sit together, and timeStamp and crc16
            // are both TU16. A reorder inside any of these same-typed groups in only one method
            // would go unnoticed and exchange values.
            ix.ToBinaryStream(writer);
            iy.ToBinaryStream(writer);
            quantity.ToBinaryStream(writer);
            status.ToBinaryStream(writer);
            frameSize.ToBinaryStream(writer);
            shutter.ToBinaryStream(writer);
            trackerDebug.ToBinaryStream(writer);
            timeStamp.ToBinaryStream(writer);
            // crc16 is serialized from the stored value like every other field; nothing here
            // checks or updates it.
            crc16.ToBinaryStream(writer);

         } catch (Exception) {
            throw;
         }
      }

      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            // Reads mirror the writes above one for one, so a new field must be added at the same
            // place in both methods.
            Globals.UnPack(reader, out ix);
            Globals.UnPack(reader, out iy);
            Globals.UnPack(reader, out quantity);
            Globals.UnPack(reader, out status);
            Globals.UnPack(reader, out frameSize);
            Globals.UnPack(reader, out shutter);
            Globals.UnPack(reader, out trackerDebug);
            Globals.UnPack(reader, out timeStamp);
            Globals.UnPack(reader, out crc16);

            // Reached only when all nine reads succeed. Any exception sets Failed and is rethrown,
            // leaving earlier fields overwritten and later ones unchanged.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
