/*
 * Builds the request that carries centre-of-gravity settings, a CogMethod value and a QLimit, to
 * interface 0x05 under function Id 0x07. ToBinaryStream writes the enum through
 * CalrivoSerializeRoot and then QLimit. ParseBinaryStream reads them back in the same order and
 * sets Parsed to OK only after both reads succeed. The matching response class shares the same Id
 * and Func_Name, which is how the two are paired.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{ 
    [Description(@"Set parameters for center of gravity calculation")]
    [Request]
    public class SetCenterOfGravityMethod_Request : DeviceRequest<SetCenterOfGravityMethod_Request>
    {
        [Browsable(false)]
        public const Byte Id = 0x07;

        private CogMethod methodToUse;
        private TU32 qLimit;


        public SetCenterOfGravityMethod_Request()
        {
            // Zero selects whichever CogMethod member has the value 0.
            methodToUse = 0;
            qLimit = new TU32();
        }

        public SetCenterOfGravityMethod_Request(CogMethod methodToUse, TU32 qLimit)
        {
            this.methodToUse = methodToUse;
            this.qLimit = qLimit;
        }


        [Description(@"Please look at description for the enum type CogMethod")]
        public CogMethod MethodToUse
        {
            get
            {
                return methodToUse;
            }

            set
            {
                methodToUse = value;
            }
        }


        [Description(@"The smallest target area for which the luminance weighting is to be applied")]
        public TU32 QLimit
        {
            get
            {
                return qLimit;
            }

            set
            {
                qLimit = value;
            }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override String Func_Name
        {
            get { return "SetCenterOfGravityMethod"; }
        }

        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get { return 0x05; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0x0000; }
        }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum is written before qLimit, and the CalrivoSerializeRoot enum helpers
                // must be used on both sides so the encoding matches.
                CalrivoSerializeRoot.WriteEnum<CogMethod>(methodToUse,writer);
                qLimit.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The order must match ToBinaryStream: enum first, then qLimit. If the qLimit read
                // throws, methodToUse already holds the new value and Parsed becomes Failed.
                methodToUse = (CogMethod) CalrivoSerializeRoot.ReadEnum<CogMethod>(reader);
                Globals.UnPack(reader, out qLimit);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
