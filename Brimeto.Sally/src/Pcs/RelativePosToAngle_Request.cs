/*
 * Carries a relative turn command as five values and moves them to and from a binary stream. The
 * constructors or the property setters fill the fields. ToBinaryStream writes the fields in a
 * fixed order, and ParseBinaryStream reads them back in that same order and records the outcome in
 * Parsed. Func_Id, Func_Name and Func_InterfaceId identify the message, and
 * RelativePosToAngle_Response returns the same Id and name.
 */
namespace Brimeto.Sally.Pcs
{
    using System;
    using System.IO;
    using Brimeto.Types.Devices;
    using Brimeto.Types;
    using Brimeto.Sally.CommTypes;
    using Brimeto.Types.MeasureBits;
    using Brimeto.Types.HeightUnits;
    using Brimeto.Types.DistUnits;
    using System.ComponentModel;
    using Brimeto.Sally.Surveying.Resources;
    using Brimeto.Sally.SurveyingCommon;
    #region RelativePosToAngle_Request

    [Brimeto.Types.Request]
    [Description(@"Moves the instrument to an angle relative to the current angle. When the positioning is compleated a PositionToAngleComplete event is sent.")]
    public class RelativePosToAngle_Request : DeviceRequest<RelativePosToAngle_Request>
    {
        #region Class constants
        /// <summary>
        /// This ID is used at the network transmission
        /// </summary>
        public const byte Id = 2;
        #endregion

        #region Private members
        Brimeto.Types.TD64 horAngle;
        Brimeto.Types.TD64 vertAngle;
        Brimeto.Types.TD64 speed;
        Brimeto.Types.TD64 acceleration;
        Brimeto.Types.TD64 accuracy;
        #endregion

        #region Constructors

        /// <summary>
        /// Gives each of the five fields a fresh TD64, so an instance built this way holds a value
        /// in every field before ToBinaryStream reads them.
        /// </summary>
        public RelativePosToAngle_Request()
        {
            this.horAngle = new Brimeto.Types.TD64();
            this.vertAngle = new Brimeto.Types.TD64();
            this.speed = new Brimeto.Types.TD64();
            this.acceleration = new Brimeto.Types.TD64();
            this.accuracy = new Brimeto.Types.TD64();
        }

        /// <summary>
        /// Stores the five arguments as given, with no range or sign check, so the values reach the
        /// stream exactly as the caller passed them.
        /// </summary>
        public RelativePosToAngle_Request(
        Brimeto.Types.TD64 horAngle,
        Brimeto.Types.TD64 vertAngle,
        Brimeto.Types.TD64 speed,
        Brimeto.Types.TD64 acceleration,
        Brimeto.Types.TD64 accuracy)
        {
            this.horAngle = horAngle;
            this.vertAngle = vertAngle;
            this.speed = speed;
            this.acceleration = acceleration;
            this.accuracy = accuracy;
        }
        #endregion

        #region Properties
        [Description("A relative angle[rad] from the current angle. A positive value increases the current angle.")]
        public Brimeto.Types.TD64 HorAngle
        {
            get { return this.horAngle; }
            set { this.horAngle = value; }
        }

        [Description("A relative angle[rad] from the current angle. A positive value increases the current angle.")]
        public Brimeto.Types.TD64 VertAngle
        {
            get { return this.vertAngle; }
            set { this.vertAngle = value; }
        }

        [Description("The speed[rad/s] to turn the instrument.")]
        public Brimeto.Types.TD64 Speed
        {
            get { return this.speed; }
            set { this.speed = value; }
        }

        [Description("The acceleration[rad/s^2] to reach the specified speed..")]
        public Brimeto.Types.TD64 Acceleration
        {
            get { return this.acceleration; }
            set { this.acceleration = value; }
        }

        [Description("Specifies the accuracy[rad] of the positioning. It mainly effects when the PositionToAngleCompete event is sent out. Value 0.0 disables the accuracy check.")]
        public Brimeto.Types.TD64 Accuracy
        {
            get { return this.accuracy; }
            set { this.accuracy = value; }
        }
        #endregion
        #region Attributes

        #region Prop. DefaultValue
        /// <summary>
        /// Fixed at false with no setter, so no instance can report itself as internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        #endregion
        #endregion
        #region Overrides
        #region Prop. Func_Id
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns the class constant 2, so the value sent cannot drift from Id; the response
            // class returns the same number.
            get { return RelativePosToAngle_Request.Id; }
        }
        #endregion
        #region Prop. Func_Name
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "RelativePosToAngle"; }
        }

        #endregion
        #region Prop. Func_InterfaceId
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // The value 3 is returned by every request and response class in this group.
            get { return 3; }
        }
        #endregion
        #region Prop. DefaultTimeOut
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // Returns a zero TU16 for every instance, as all the classes beside it do.
            get { return (Brimeto.Types.TU16)0; }
        }
        #endregion

        #region Function: ToBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Write order is horAngle, vertAngle, speed, acceleration, accuracy.
                // ParseBinaryStream reads in exactly this order. If either side is reordered, the
                // receiver puts each value into the wrong field, with no type mismatch to reveal
                // it, since all five are TD64.
                horAngle.ToBinaryStream(writer);
                vertAngle.ToBinaryStream(writer);
                speed.ToBinaryStream(writer);
                acceleration.ToBinaryStream(writer);
                accuracy.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace. Bytes for fields written before the
                // failing one have already been handed to the writer.
                throw;
            }
        }

        #endregion
        #region Function: ParseBinaryStream
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack call fills one field from the reader, in the same order that
                // ToBinaryStream wrote them.
                Globals.UnPack<Brimeto.Types.TD64>(reader, out horAngle);
                Globals.UnPack<Brimeto.Types.TD64>(reader, out vertAngle);
                Globals.UnPack<Brimeto.Types.TD64>(reader, out speed);
                Globals.UnPack<Brimeto.Types.TD64>(reader, out acceleration);
                Globals.UnPack<Brimeto.Types.TD64>(reader, out accuracy);
                // Set only after all five reads succeed, so PARSED means every field now holds a
                // value from the stream.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception ex)
            {
                // Suppose the third read fails: horAngle and vertAngle already hold the new
                // values, speed onward keep their old ones, and the status becomes PARSE_ERROR
                // before the exception goes back to the caller.
                Parsed = Brimeto.Types.ParsedStatus.PARSE_ERROR;
                throw;
            }
        }
        #endregion
        #endregion
    }
    #endregion

}
