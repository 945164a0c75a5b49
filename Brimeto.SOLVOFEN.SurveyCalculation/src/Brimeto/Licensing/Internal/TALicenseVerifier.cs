/*
 * Supplies license XML and a serial-number check through two delegates, which default to the
 * static Licensing methods; the second constructor lets a caller substitute other sources.
 * LoadAndVerifyLicense parses the license text into an XmlDocument. CheckSerialNumberMatches
 * compares that document's serialnumber element with the device serial number.
 */
using System;
using System.Xml;

namespace Brimeto.Licensing.Internal
{
    /// <summary>
    /// Verifies the license file and the device serial number using the licensing DLL.
    /// </summary>
    internal class TALicenseVerifier : ILicenseVerifier
    {
        private GetLicenseDelegate _getLicense = new GetLicenseDelegate(Licensing.GetLicense);
        private GetSerialNumberDelegate _getSerialNumber = new GetSerialNumberDelegate(Licensing.GetSerialNumber);

        internal TALicenseVerifier()
        {
        }

        internal TALicenseVerifier(GetLicenseDelegate getLicenseDelegate, GetSerialNumberDelegate getSerialNumberDelegate)
        {
            _getLicense = getLicenseDelegate;
            _getSerialNumber = getSerialNumberDelegate;
        }

        public XmlDocument LoadAndVerifyLicense()
        {
            // XML parse errors and licensing errors are rewrapped as plain Exception. Exceptions
            // of any other type pass through unchanged.
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver set, external DTDs and entities referenced by the license text
                // are not fetched.
                document.XmlResolver = null;
                document.LoadXml(_getLicense());
                return document;
            }
            catch (XmlException e)
            {
                throw new Exception("License file corrupt.", e);
            }
            catch (Licensing.LicensingException e)
            {
                throw new Exception(e.Message);
            }
        }

        public void CheckSerialNumberMatches(XmlDocument signedLicense)
        {
            // Only a serialnumber element directly under the root counts. The comparison ignores
            // case, and each call asks for the serial number afresh, which loads the native
            // library again when the default delegate is in use.
            XmlElement serialNumber = signedLicense.DocumentElement.SelectSingleNode("serialnumber") as XmlElement;
            if (serialNumber == null)
            {
                throw new Exception("No serial number found in license file.");
            }
            if (!serialNumber.InnerText.Equals(_getSerialNumber(), StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Invalid serial number.");
            }
        }

        internal delegate string GetLicenseDelegate();

        internal delegate string GetSerialNumberDelegate();
    }
}
