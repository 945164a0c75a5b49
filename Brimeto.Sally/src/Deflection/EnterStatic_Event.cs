namespace Brimeto.Sally.Deflection
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Event sent when the axis enters deflection's free running
    /// configuration.  This is when the deflection system is considered
    /// to be static.
    /// </summary>
    [DeviceEvent()]
    public class EnterStatic_Event : DeviceEventFromServer<EnterStatic_Event>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 1; 

        /// <summary>
        /// The event has no fields. Its arrival on interface 17 with function 1 is the whole
        /// message.
        /// </summary>
        public EnterStatic_Event()
        {
        }


        /// <summary>
        /// Gets the func_ id.
        /// </summary>
        /// <value>The func_ id.</value>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // Must match the Id constant. Being on interface 17, it does not collide with id 1
                // on interface 8.
                return 1;
            }
        }

        /// <summary>
        /// Is Internal. Default is false
        /// </summary>
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the func_ name.
        /// </summary>
        /// <value>The func_ name.</value>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "EnterStatic";
            }
        }

        /// <summary>
        /// Gets the func_ interface id.
        /// </summary>
        /// <value>The func_ interface id.</value>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 17;
            }
        }

        /// <summary>
        /// Return current class as a binary stream.
        /// When sending a parameter's value "72 F7" the values will be serialiased
        /// as follows "01001110 11101111" the lsb will travel on the least significant net.
        /// For example: TE8.ToBinaryStream(twr, 0x54); will result in a binary stream "00101010"
        /// </summary>
        /// <exception cref="Exception">If there is a problem serialising the current class as a binary stream.</exception>
        /// <param name="writer">Binary writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Nothing is written, because the event carries no payload.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read from a binary source and populate the current class instance values.
        /// </summary>
        /// <note>
        ///  Each byte will start off with the msb. This means that it does not have
        ///  to have a byte alignment.
        /// </note>
        /// <param name="reader">Binary reader.</param>
        /// <param name="count">Used to decode stack less than 8 nets wide, each
        /// bus will then start on the top with its msb.</param>
        /// <exception cref="Exception">If there is a problem parsing binary stream.</exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No bytes are consumed, so parsing always succeeds whatever the count is.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // Kept alongside the other messages so that a failure is recorded the same way
                // everywhere.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
