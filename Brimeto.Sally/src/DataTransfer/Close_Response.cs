namespace Brimeto.Sally.DataTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Reply to Close_Request, with the same interface 8 and function 2. It echoes only a file
    /// name.
    /// </summary>
    [Response()]
    public class Close_Response : DeviceResponse<Close_Response>
    {
        /// <summary>
        /// Function Id
        /// </summary>
        public const byte Id = 2; 

        private TStringA _File;

        /// <summary>
        /// The name starts empty rather than null, so a default reply serialises without error.
        /// </summary>
        public Close_Response()
        {
            _File = new TStringA();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public Close_Response(TStringA file)
        {
            // The reference is stored as given, with no null check.
            _File = file;
        }

        [Description(null)]
        public TStringA File
        {
            get
            {
                return _File;
            }
            set
            {
                _File = value;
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
        /// Gets the func_ id.
        /// </summary>
        /// <value>The func_ id.</value>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 2;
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
                return "Close";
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
                return 8;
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
            try
            {
                // The only field on the wire. ParseBinaryStream reads exactly this one string
                // back.
                _File.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out _File);
                // Set only if the file name was unpacked without throwing.
                Parsed = ParsedStatus.Accepted;
            }
            catch (Exception)
            {
                // The status is marked failed before the exception is rethrown to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
