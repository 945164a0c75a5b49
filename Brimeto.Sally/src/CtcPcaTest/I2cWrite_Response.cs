namespace Brimeto.Sally.CtcPcaTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Response to the I2cWrite call on interface 40. It carries no fields, so the reply only
    /// confirms that the write was acknowledged.
    /// </summary>
    [Response()]
    public class I2cWrite_Response : DeviceResponse<I2cWrite_Response>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 5; 

        public I2cWrite_Response()
        {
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
        /// Gets the func_ id.
        /// </summary>
        /// <value>The func_ id.</value>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // Same number as the Id constant above. Keep the two in step.
                return 5;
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
                return "I2cWrite";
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
                // Interface 40 together with function 5 identifies this message. Another message
                // on the same interface must not reuse id 5 as a response.
                return 40;
            }
        }

        /// <summary>
        /// Gets the default time out.
        /// </summary>
        /// <value>The default time out.</value>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // A zero timeout is passed on as is. Whatever zero means is decided by the caller
                // that reads DefaultTimeOut.
                return 0;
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
            // The payload is empty, so nothing is written. If fields are ever added, they must be
            // written here in the same order that ParseBinaryStream reads them.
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
                // No bytes are read, so parsing always succeeds. The count argument plays no part.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // Marks the instance as failed before rethrowing, so a caller holding the object
                // can see that the parse did not finish.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
