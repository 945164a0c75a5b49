/*
 * Checks the license for this component by building an AppLicense from the license file, the
 * component GUID and the device serial number. Any failure is reported as a LicenseException that
 * carries only the original message.
 */
using System;
using Brimeto.Licensing.Internal;

namespace Brimeto.SOLVOFEN.SurveyCalculation
{
    internal static class LicenseChecker
    {
        private static Guid solvofenComponentGuid = new Guid("D5DF852E-82E6-442a-A6AA-9F316A410104");

        public static void CheckLicense()
        {
            try
            {
                // The object built here is discarded. All that matters is whether building it, or
                // reading the serial number before that, throws.
                new AppLicense(new LicenseFile(new TALicenseVerifier()), solvofenComponentGuid.ToString(), Brimeto.Licensing.Internal.Licensing.GetSerialNumber());
            }
            catch (Exception e)
            {
                throw new LicenseException(e.Message);
            }
        }

    }
}
