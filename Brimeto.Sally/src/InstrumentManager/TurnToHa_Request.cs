/*
 * Carries a target horizontal angle and an accuracy for turning the instrument, and moves both to
 * and from a binary stream. The two TD64 values are cast to DeviceValueType and written in the
 * order angle, accuracy. They are read back with Globals.UnPack in that same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Turns to the specified horizontal angle and keeps the current vertical angle. TurnToComplete is sent when positioning is done.")]
    [Request()]
    public class TurnToHa_Request : DeviceRequest<TurnToHa_Request>
    {
        
        /// <summary>
        /// Equal to Func_Id; the vertical turn request uses the next value.
        /// </summary>
        public const byte Id = 24;
        private TD64 hAngle;
        private TD64 accuracy;
        
        /// <summary>
        /// Both values start as new TD64 values so the request can be serialized before they are
        /// set.
        /// </summary>
        public TurnToHa_Request()
        {
            hAngle = new TD64();
            accuracy = new TD64();
        }

        /// <summary>
        /// The arguments are stored in the same order they go onto the stream.
        /// </summary>
        public TurnToHa_Request( TD64 hAngle,  TD64 accuracy)
        {
            this.hAngle = hAngle;
            this.accuracy = accuracy;
        }



        [System.ComponentModel.Description(@"[rad]")]
        public TD64 HAngle
        {
            get { return this.hAngle; }
            set { this.hAngle = value; }
        }

        [System.ComponentModel.Description(@"How close to the desired angle the servo should be before sending the complete event [rad]")]
        public TD64 Accuracy
        {
            get { return this.accuracy; }
            set { this.accuracy = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
			get
			{
                return false;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
			get
			{
                return 24;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "TurnToHa";
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
			get
			{
                return 14;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
			get
			{
                return 0;
			}
        }

        /// <summary>
        /// The angle is written before the accuracy. The stream carries no labels, so this order
        /// must match ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)hAngle).ToBinaryStream(writer);
                ((DeviceValueType)accuracy).ToBinaryStream(writer);
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Same order as written: angle, then accuracy.
                Globals.UnPack<TD64>(reader, out hAngle);
                Globals.UnPack<TD64>(reader, out accuracy);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // If the accuracy read fails, hAngle already holds the new value; the status
                // becomes Error and the exception is rethrown.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
