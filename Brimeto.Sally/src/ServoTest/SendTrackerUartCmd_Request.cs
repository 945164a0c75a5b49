/*
 * Packs a TrackerUartCmd selector, four TS16 arguments and a TBool verifyTransfer flag for the
 * SendTrackerUartCmd function (10 on interface 20). ToBinaryStream writes cmd first through
 * CalrivoSerializeRoot.WriteEnum, then arg1 to arg4 and verifyTransfer through their own
 * ToBinaryStream. ParseBinaryStream reads the same six values in the same order and records
 * success or failure in Parsed. The reply, SendTrackerUartCmd_Response, comes back with nine
 * fields of its own.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Library;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
   [Request]

   public class SendTrackerUartCmd_Request: DeviceRequest<SendTrackerUartCmd_Request> {

      /// <summary>
      /// SendTrackerUartCmd_Response uses this same constant, so request and reply always carry
      /// function number 10.
      /// </summary>
      public const byte Id = 10;

      //--------------------private variable declarations--------------------
      private TrackerUartCmd cmd;
      private TS16 arg1;
      private TS16 arg2;
      private TS16 arg3;
      private TS16 arg4;
      private TBool verifyTransfer;

      //--------------------constructor's--------------------
      public SendTrackerUartCmd_Request() {
         // A default request selects TrackerUartCmd.NOP, with all four arguments and the verify
         // flag from their parameterless constructors.
         cmd = TrackerUartCmd.NOP;
         arg1 = new TS16();
         arg2 = new TS16();
         arg3 = new TS16();
         arg4 = new TS16();
         verifyTransfer = new TBool();
      }

      public SendTrackerUartCmd_Request(TrackerUartCmd cmd,
                                        TS16 arg1,
                                        TS16 arg2,
                                        TS16 arg3,
                                        TS16 arg4,
                                        TBool verifyTransfer) {
         // All six values are kept as passed, with no check of the arguments against the chosen
         // cmd.
         this.cmd = cmd;
         this.arg1 = arg1;
         this.arg2 = arg2;
         this.arg3 = arg3;
         this.arg4 = arg4;
         this.verifyTransfer = verifyTransfer;
      }

      //--------------------property's--------------------
      [Description(null)]
      public TrackerUartCmd Cmd {
         get { return cmd; }
         set { cmd = value; }
      }

      [Description(null)]
      public TS16 Arg1 {
         get { return arg1; }
         set { arg1 = value; }
      }

      [Description(null)]
      public TS16 Arg2 {
         get { return arg2; }
         set { arg2 = value; }
      }

      [Description(null)]
      public TS16 Arg3 {
         get { return arg3; }
         set { arg3 = value; }
      }

      [Description(null)]
      public TS16 Arg4 {
         get { return arg4; }
         set { arg4 = value; }
      }

      [Description(null)]
      public TBool VerifyTransfer {
         get { return verifyTransfer; }
         set { verifyTransfer = value; }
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
         get { return SendTrackerUartCmd_Request.Id; }
      }

      /// <summary>
      /// Function name
      /// </summary>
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
      /// Serializes the request out in binary form.
      /// </summary>
      /// <param name="writer"></param>
      public override void ToBinaryStream(BinaryWriter writer) {
         try {
            // cmd must be written first and arg1 to arg4 in ascending order to match
            // ParseBinaryStream. Because all four arguments are TS16, reordering them in only one
            // of the two methods would not fail; it would just shift values, for example reading
            // arg1 into arg2.
            CalrivoSerializeRoot.WriteEnum<TrackerUartCmd>(cmd, writer);
            arg1.ToBinaryStream(writer);
            arg2.ToBinaryStream(writer);
            arg3.ToBinaryStream(writer);
            arg4.ToBinaryStream(writer);
            verifyTransfer.ToBinaryStream(writer);

         } catch (Exception) {
            throw;
         }
      }

      public override void ParseBinaryStream(BinaryReader reader, int count) {
         try {
            // The enum read is cast back to TrackerUartCmd before the arguments are read,
            // mirroring the write order.
            cmd = (TrackerUartCmd)CalrivoSerializeRoot.ReadEnum<TrackerUartCmd>(reader);
            Globals.UnPack(reader, out arg1);
            Globals.UnPack(reader, out arg2);
            Globals.UnPack(reader, out arg3);
            Globals.UnPack(reader, out arg4);
            Globals.UnPack(reader, out verifyTransfer);

            // Parsed is set only once all six values are read. On an exception the catch marks
            // Failed and rethrows, and fields read before the failure are already overwritten.
            Parsed = ParsedStatus.Parsed;
         } catch (Exception) {
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
   }
}
