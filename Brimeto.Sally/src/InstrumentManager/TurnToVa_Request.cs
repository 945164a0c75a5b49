/*
 * Carries a target vertical angle and an accuracy for turning the instrument, and mirrors the
 * horizontal turn request under function 25. Both TD64 values are cast to DeviceValueType and
 * written as angle, then accuracy. ParseBinaryStream reads them back with Globals.UnPack in that
 * same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Turns to the specified vertical angle and keeps the current horizontal angle. TurnToComplete is sent when positioning is done.")]
    [Request()]
    public class TurnToVa_Request : DeviceRequest<TurnToVa_Request>
    {
        
        /// <summary>
        /// Equal to Func_Id and one above the Id of the horizontal turn request.
        /// </summary>
        public const byte Id = 25;
        private TD64 vAngle;
        private TD64 accuracy;
        
        /// <summary>
        /// New TD64 values serve as defaults, so a request can be serialized before its values are
        /// set.
        /// </summary>
        public TurnToVa_Request()
        {
            vAngle = new TD64();
            accuracy = new TD64();
        }

        /// <summary>
        /// Both values are stored as passed, without range checks.
        /// </summary>
        public TurnToVa_Request( TD64 vAngle,  TD64 accuracy)
        {
            this.vAngle = vAngle;
            this.accuracy = accuracy;
        }



        [System.ComponentModel.Description(@"[rad]")]
        public TD64 VAngle
        {
            get { return this.vAngle; }
            set { this.vAngle = value; }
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
                return 25;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "TurnToVa";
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
        /// Writes vAngle, then accuracy, with no field markers in between, so this sequence is the
        /// whole layout.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)vAngle).ToBinaryStream(writer);
                ((DeviceValueType)accuracy).ToBinaryStream(writer);
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the order they were written; swapping these lines would exchange the
                // angle and the accuracy.
                Globals.UnPack<TD64>(reader, out vAngle);
                Globals.UnPack<TD64>(reader, out accuracy);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // A failure after the first read leaves vAngle updated; the status is set to Error
                // and the exception is rethrown.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
