/*
 * Contract for loading a verified XML license and matching its serial number.
 */
using System.Xml;

namespace Brimeto.Licensing.Internal
{
    internal interface ILicenseVerifier
    {
        XmlDocument LoadAndVerifyLicense();
        void CheckSerialNumberMatches(XmlDocument license);
    }
}
