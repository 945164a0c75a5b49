/*
 * Carries the request on interface 21, function 72, that gives a selected DAC a table length,
 * meaning the number of values in each table. ToBinaryStream writes dac as an enum and then size.
 * ParseBinaryStream reads them back in that order and sets Parsed to Ok, or to Error on an
 * exception before rethrowing it.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Set table size for DAC for later lod (RfeFpgaLoadTableX can load fewer tables than all specified in this command)
    /// </summary>
    [RequestAttribute()]
    public class SetSaraTableSizeVer2_Request : DeviceRequest<SetSaraTableSizeVer2_Request>  // INTERFACE_NUM = 21, REQUEST_ID = 72
    {
        public const byte Id = 72; // Actual Request


	    #region Fields
	    /// <summary>
	    /// Written before size, as an enum through WriteEnum rather than as a DeviceValueType.
	    /// </summary>
	    private RfeFpgaDac dac;
	    /// <summary>
	    /// Set how memory shall be interpreted by Sara according to table size.
	    /// Number of values in every table, table length.
	    /// </summary>
	    private TU16 size;
	    #endregion Fields
	    #region Constructors
		public SetSaraTableSizeVer2_Request()
			: base()
		{		
			// Both fields get values so a request built with no arguments can be serialized.
			dac = new RfeFpgaDac();
			size = new TU16();
		}

        /// <summary>
        /// There is no range check on size. For example, a size of 100 asks for tables of 100
        /// values each, and whatever value is given is passed through unchanged.
        /// </summary>
        public SetSaraTableSizeVer2_Request(RfeFpgaDac dac, TU16 size)
            : base()
        {
            this.dac = dac;
            this.size = size;
        }
        #endregion Constructors
        #region Properties
        [System.ComponentModel.Description(null)]
        public RfeFpgaDac Dac
        {
            get
            {
                return dac;
            }
            set
            {
                dac = value;
            }
        }
        [System.ComponentModel.Description("Set how memory shall be interpreted by Sara according to table size. Number of values in every table, table length.")]
        public TU16 Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }

        #endregion Properties NOT INCLUDING INTERFACE/FUNCTION PROPERTIES
        #region Interface/Function Properties
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
		
		[System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
		
		[System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "SetSaraTableSizeVer2"; } }
		
		[System.ComponentModel.Browsable(false)]
		public override Byte Func_InterfaceId { get { return 21; } }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #endregion Interface/Function Properties
        #region Methods
        /// <summary>
        /// Write to binary stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is dac and then size. ParseBinaryStream must read in the same order,
                // or size would be decoded from the DAC's bytes.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
				((DeviceValueType)size).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse from binary stream
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
				// If this read throws, dac already holds the new value from the stream.
				Globals.UnPack(reader, out size);
                // Set only once both reads succeed.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Recorded before rethrowing, so Parsed reflects the failed parse while the caller
		        // handles the exception.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
