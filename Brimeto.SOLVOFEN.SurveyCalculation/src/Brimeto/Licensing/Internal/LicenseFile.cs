/*
 * Reads the per-product entries of a verified license XML document. The constructor loads the
 * document through an ILicenseVerifier and runs its serial-number check. ExtractProductLicense
 * then finds the product whose guid matches an id and builds a ProductLicense from that product's
 * type, dates and application data. AppLicense calls it once for its own id and once per feature
 * id, treating null as invalid or absent.
 */
using System;
using System.Xml;
using System.Globalization;
using Brimeto;

namespace Brimeto.Licensing.Internal
{
    /// <summary>
    /// Represents a license file.
    /// </summary>
    internal class LicenseFile
    {
        private XmlDocument _signedLicense;

        /// <summary>
        /// Load a license and check its signature. The license must be bound to this device.
        /// </summary>
        /// <param name="licenseVerifier"> appfamily specific license verifier </param>
        internal LicenseFile(ILicenseVerifier licenseVerifier)
        {
            // Loading comes first because the serial-number check is given the loaded document.
            _signedLicense = licenseVerifier.LoadAndVerifyLicense();

            licenseVerifier.CheckSerialNumberMatches(_signedLicense);
        }


        /// <summary>
        /// Extracts product license from license.
        /// </summary>
        internal ProductLicense ExtractProductLicense(string appId)
        {
            // An id that is not a GUID throws FormatException before any search; comparing Guid
            // values rather than text makes case and braces in the file irrelevant.
            Guid productGuid = new Guid(appId);
            // Only product children of the root element are scanned and the first match is
            // returned, so a later duplicate guid is ignored.
            foreach (XmlElement productLicenseElement in _signedLicense.DocumentElement.SelectNodes("product"))
            {
                XmlElement guidElement = productLicenseElement.SelectSingleNode("guid") as XmlElement;
                // A product without a guid child is skipped, but malformed guid text throws.
                if ((guidElement != null) && (productGuid == new Guid(guidElement.InnerText)))
                {

                    // Defaults when an element is missing: no type gives None, no activation
                    // MinValue, no expiration MaxValue, no applicationdata an empty string.
                    ProductLicense.LicenseType licenseType = ProductLicense.LicenseType.None;
                    DateTime activation = DateTime.MinValue;
                    DateTime expiration = DateTime.MaxValue;
                    string applicationData = string.Empty;

                    XmlElement typeElement = productLicenseElement.SelectSingleNode("type") as XmlElement;
                    if (typeElement != null)
                    {
                        // Matched without regard to case, e.g. "TIMED" gives Timed.
                        switch (typeElement.InnerText.ToLower())
                        {
                            case "full":
                                licenseType = ProductLicense.LicenseType.Full;
                                break;

                            case "timed":
                                licenseType = ProductLicense.LicenseType.Timed;
                                break;

                            // Any other text, including an empty element, gives Demo, unlike a
                            // missing element, which stays None.
                            default:
                                licenseType = ProductLicense.LicenseType.Demo;
                                break;
                        }
                    }

                    XmlElement activationElement = productLicenseElement.SelectSingleNode("activation") as XmlElement;
                    if (activationElement != null)
                    {
                        // The invariant culture keeps parsing independent of regional settings;
                        // unparsable text throws.
                        activation = DateTime.Parse(activationElement.InnerText, CultureInfo.InvariantCulture);
                    }

                    XmlElement expirationElement = productLicenseElement.SelectSingleNode("expiration") as XmlElement;
                    if (expirationElement != null)
                    {
                        expiration = DateTime.Parse(expirationElement.InnerText, CultureInfo.InvariantCulture);
                    }

                    XmlElement applicationDataElement = productLicenseElement.SelectSingleNode("applicationdata") as XmlElement;
                    if (applicationDataElement != null)
                    {
                        applicationData = applicationDataElement.InnerText;
                    }

                    return new ProductLicense(appId, licenseType, activation, expiration, applicationData);
                }
            }
            // product not found or license is invalid
            return null;
        }
    }	// class LicenseFile

}	// namespace Brimeto.Licensing.Internal
