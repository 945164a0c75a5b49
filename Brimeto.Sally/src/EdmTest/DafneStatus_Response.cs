using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Format of response parameters.
    /// Count, Size in bytes, Description
    /// Version, 4
    /// Version, 32
    /// LinkTime, 4
    /// LinkTime, 32
    /// AdcCalibrationDone, 1
    /// Pll200MhzLocked, 4
    /// Pll500MhzLocked, 4
    /// </summary>
    [Response]
    public class DafneStatus_Response : DeviceResponse<DafneStatus_Response>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 50;

        /// <summary>
        /// Hardware version + embedded code version. 
        /// Format: xx.yyyy
        /// xx = Hardware (dafne) version, 
        /// yyyy = embedded code version
        /// All decimal numbers
        /// </summary>
        [Description("")]
        public TStringA Version
        {
            get
            {
                return version;
            }
            set
            {
                version=value;
            }
        }

        /// <summary>
        /// Embedded code linking time. 
        /// Format: "Nov 22 2006 11:58:28". 
        /// All decimal numbers except month name
        /// </summary>
        [Description("")]
        public TStringA LinkTime
        {
            get
            {
                return linkTime;
            }
            set
            {
                linkTime=value;
            }
        }

        /// <summary>
        /// AdcCalibrationDone
        /// </summary>
        [Description("")]
        public TBool AdcCalibrationDone
        {
            get
            {
                return adcCalibrationDone;
            }
            set
            {
                adcCalibrationDone=value;
            }
        }

        /// <summary>
        /// 200 MHz Pll lock signal read from dafne
        /// </summary>
        [Description("")]
        public TBool Pll200MhzLocked
        {
            get
            {
                return pll200MhzLocked;
            }
            set
            {
                pll200MhzLocked=value;
            }
        }

        /// <summary>
        /// 500 MHz Pll lock signal read from dafne
        /// </summary>
        [Description("")]
        public TBool Pll500MhzLocked
        {
            get
            {
                return pll500MhzLocked;
            }
            set
            {
                pll500MhzLocked=value;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        public DafneStatus_Response()
        {
            // Every field gets an empty instance so that serialising a default status does not
            // throw.
            version = new TStringA();
            linkTime = new TStringA();
            adcCalibrationDone = new TBool();
            pll200MhzLocked = new TBool();
            pll500MhzLocked = new TBool();
        }

        /// <summary>
        /// The constructor with all properties
        /// </summary>
        public DafneStatus_Response(TStringA version, TStringA linkTime, TBool adcCalibrationDone, TBool pll200MhzLocked, TBool pll500MhzLocked)
        {
            // The references are stored as given; a null fails later in ToBinaryStream.
            this.version = version;
            this.linkTime = linkTime;
            this.adcCalibrationDone = adcCalibrationDone;
            this.pll200MhzLocked = pll200MhzLocked;
            this.pll500MhzLocked = pll500MhzLocked;
        }

        #region IDeviceDataType Members

        /// <summary>
        /// internal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function Call Id
        /// </summary>
        [Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                // Must stay 50 to pair with DafneStatus_Request.
                return 50;
            }
        }

        /// <summary>
        /// Function Name
        /// </summary>
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "DafneStatus";
            }
        }

        /// <summary>
        /// Interface Id
        /// </summary>
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }

        /// <summary>
        /// Default timeout
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Send to TDP layer
        /// </summary>
        /// <param name="writer">Stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is version, link time, then the three flags; ParseBinaryStream depends
                // on this order. The strings come first, so their encoded length decides where
                // each flag sits.
                version.ToBinaryStream(writer);
                linkTime.ToBinaryStream(writer);
                adcCalibrationDone.ToBinaryStream(writer);
                pll200MhzLocked.ToBinaryStream(writer);
                pll500MhzLocked.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // re-throw exception
                throw;
            }
        }

        /// <summary>
        /// Receive from TDP layer
        /// </summary>
        /// <param name="reader">Stream</param>
        /// <param name="count">Number parameters</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Reads in the order ToBinaryStream writes. A failure in any step leaves the fields
            // read so far already replaced and sets Parsed to Failed.
            try
            {
                // unpack
                Globals.UnPack(reader, out version);

                // unpack
                Globals.UnPack(reader, out linkTime);

                // unpack
                Globals.UnPack(reader, out adcCalibrationDone);

                // unpack
                Globals.UnPack(reader, out pll200MhzLocked);

                // unpack
                Globals.UnPack(reader, out pll500MhzLocked);

                // mark as parsed
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // mark as failed
                Parsed = ParsedStatus.Failed;
                // re-throw exception
                throw;
            }
        }
        #endregion

        #region private data

        // Hardware version + embedded code version. 
        // Format: xx.yyyy
        // xx = Hardware (dafne) version, 
        // yyyy = embedded code version
        // All decimal numbers
        private TStringA version;

        // Embedded code linking time. 
        // Format: "Nov 22 2006 11:58:28". 
        // All decimal numbers except month name
        private TStringA linkTime;

        // AdcCalibrationDone
        private TBool adcCalibrationDone;

        // 200 MHz Pll lock signal read from dafne
        private TBool pll200MhzLocked;

        // 500 MHz Pll lock signal read from dafne
        private TBool pll500MhzLocked;
        #endregion
    }
}
