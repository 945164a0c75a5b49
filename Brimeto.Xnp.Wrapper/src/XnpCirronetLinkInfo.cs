/*
 * Describes a link over a COM port with a network number and a lockout key, and passes these
 * settings to the XnpClientApi calls that connect, create or switch a link. The constructor checks
 * the network number range, fixes TimeoutOffset at 5 and stores the carrier detect method. Each
 * call converts that method to the interop enum by its numeric value.
 */
using System;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    public class XnpCirronetLinkInfo : XnpLinkInfo
    {
        public const sbyte NetworkNumberMin = 0;
        /// <summary>
        /// Network numbers must lie in 0..63, and the constructor rejects anything else, including
        /// the negative values an sbyte can hold.
        /// </summary>
        public const sbyte NetworkNumberMax = 63;

        public const byte LockoutKeyMin = 0x00;
        public const byte LockoutKeyMax = 0xFF;

        /// <summary>
        /// DCD is 0 and RING is 1, and Enabled and Disabled are aliases for them. The link calls
        /// cast this enum to XnpClientCirronetCarrierDetectMethod by number, so reordering or
        /// renumbering the members changes what is passed.
        /// </summary>
        public enum CarrierDetect
        {
            DCD,
            RING,

            /// <summary>
            /// Names the controls (015) choose the method under.
            /// </summary>
            Enabled = DCD,
            Disabled = RING
        }

        public string ComPortName
        {
            get;
            private set;
        }

        public sbyte NetworkNumber
        {
            get;
            private set;
        }

        public byte LockoutKey
        {
            get;
            private set;
        }

        public CarrierDetect CarrierDetectMethod
        {
            get;
            private set;
        }

        public override string Description
        {
            // Example: "CirronetLink to COM3".
            get { return string.Format("{0} to {1}", LinkType, ComPortName); }
        }

        public override uint ConnectionTimeoutMs
        {
            // 30000 ms, that is 30 seconds, fixed for this link type.
            get { return 30000; }
        }

        /// <summary>
        /// Keeps three-argument callers working by choosing RING.
        /// </summary>
        [Obsolete("Specify which Carrier detect method should be used as the fourth parameter")]
        public XnpCirronetLinkInfo(string comPortName, sbyte networkNumber, byte lockoutKey)
            : this(comPortName, networkNumber, lockoutKey, CarrierDetect.RING)
        {
        }

        public XnpCirronetLinkInfo(string comPortName, sbyte networkNumber, byte lockoutKey, XnpCirronetLinkInfo.CarrierDetect carrierDetectMethod)
            : base("CirronetLink")
        {
            // Example: 64 or -1 throws ArgumentOutOfRangeException naming networkNumber.
            if (networkNumber < NetworkNumberMin || NetworkNumberMax < networkNumber)
            {
                throw new ArgumentOutOfRangeException("networkNumber");
            }

            if (lockoutKey < LockoutKeyMin || LockoutKeyMax < lockoutKey)
            {
                throw new ArgumentOutOfRangeException("lockoutKey");
            }

            ComPortName = comPortName;
            NetworkNumber = networkNumber;
            LockoutKey = lockoutKey;
            CarrierDetectMethod = carrierDetectMethod;

            TimeoutOffset = 5;
        }
        
        public override int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, ref uint clientAddress, uint pingTimeout)
        {
            var carrierDetectMethod = (XnpClientCirronetCarrierDetectMethod)CarrierDetectMethod;

            return XnpClientApi.CallXnpConnectLinkCirronet(ComPortName, NetworkNumber, LockoutKey, connectTimeout, eventCallback, connectCallback, ref linkHandle, ref clientAddress, pingTimeout, carrierDetectMethod);
        }

        public override int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, uint pingTimeout)
        {
            var carrierDetectMethod = (XnpClientCirronetCarrierDetectMethod)CarrierDetectMethod;

            return XnpClientApi.CallXnpCreateLinkCirronet(ComPortName, NetworkNumber, LockoutKey, eventCallback, connectCallback, ref linkHandle, pingTimeout, carrierDetectMethod);
        }

        public override int SwitchTo(uint linkHandle, uint connectTimeout, uint pingTimeout)
        {
            var carrierDetectMethod = (XnpClientCirronetCarrierDetectMethod)CarrierDetectMethod;

            return XnpClientApi.SwitchLinkToCirronet(linkHandle, ComPortName, NetworkNumber, LockoutKey, connectTimeout, pingTimeout, carrierDetectMethod);
        }
    }
}
