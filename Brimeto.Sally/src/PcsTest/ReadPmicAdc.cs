using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
    /// <summary>
    /// Function to Read out of PMic ADC - blocking function (should not be used during measurements).
    /// </summary>
    [Request]
    public class ReadPmicAdc_Request : DeviceRequest<ReadPmicAdc_Request>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 0x04;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadPmicAdc_Request()
        {
        }

        #endregion // Constructors
        #region Request Specific Properties

        /// <summary>
        /// The request has no fields, so the command is identified by interface 15 and Id 0x04
        /// alone.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Command Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        /// <summary>
        /// Command Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "ReadPmicAdc"; }
        }

        /// <summary>
        /// Interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 15; }
        }

        /// <summary>
        /// Default time out
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x0000; }
        }

        #endregion // Request Specific Properties
        #region Methods

        /// <summary>
        /// The request carries no payload, so nothing is written and the try block is empty.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Nothing is read; any payload bytes are left in the reader and parsing always succeeds.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Succeeded;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }

        #endregion // Methods

    } // END ReadPmicAdc_Request Class

    /// <summary>
    /// Function to Read out of PMic ADC - blocking function (should not be used during measurements).
    /// </summary>
    [Response]
    public class ReadPmicAdc_Response : DeviceResponse<ReadPmicAdc_Response>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 0x04;
        #region Attributes

        /// <summary>
        /// All of the reply's content is one AdConverter whose layout is defined by that type, not
        /// here.
        /// </summary>
        private Brimeto.Core.CommonDiagnostics.AdConverter adcData;
        #endregion // Attributes
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadPmicAdc_Response()
        {
            // A fresh AdConverter lets a default-built response serialize without a null field.
            adcData = new Brimeto.Core.CommonDiagnostics.AdConverter();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadPmicAdc_Response(Brimeto.Core.CommonDiagnostics.AdConverter adcData)
        {

            // The caller's AdConverter is stored as the same object, not a copy.
            this.adcData = adcData;
        }

        #endregion // Constructors

        #region Response Specific Properties

        /// <summary>
        /// Adc data from PMic.
        /// </summary>
        [Description("Adc data from PMic.")]
        public Brimeto.Core.CommonDiagnostics.AdConverter AdcData
        {
            get { return this.adcData; }
            set { this.adcData = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Command Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        /// <summary>
        /// Command Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "ReadPmicAdc"; }
        }

        /// <summary>
        /// Interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 15; }
        }

        /// <summary>
        /// Default time out
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x0000; }
        }

        #endregion // Response Specific Properties
        #region Methods

        /// <summary>
        /// The length and order of the written bytes come entirely from AdConverter.ToBinaryStream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            adcData.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// UnPack replaces adcData with the object it reads and count is ignored; on a failure the
        /// earlier object may already be gone, and Parsed shows the result is incomplete.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
            Brimeto.Types.Globals.UnPack(reader, out adcData);
                Parsed = ParsedStatus.Succeeded;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }

        #endregion // Methods

    } // END ReadPmicAdc_Response Class

} // END Namespace Brimeto.Sally.PcsTest
