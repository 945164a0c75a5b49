// Stand-in for the maker's licensing library (Brimeto.Licensing): the licence service is not reachable, so every
// request for a licence is refused.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Brimeto.Licensing
{
    public static class LicensingFactory
    {
        public static V1.ILicensing CreateV1Licensing()
        {
            return new V1.Licensing();
        }
    }

    public class LicensingException : Exception
    {
        public LicensingException(string message) : base(message) { }
    }
}

namespace Brimeto.Licensing.V1
{
    /// <summary>The serial number that identifies this computer to the licence service.</summary>
    public interface ISerialNumber
    {
        string Serial { get; }
    }

    public interface ILicensing
    {
        ISerialNumber SerialNumber { get; }

        void AddProductLicense(string user, string password, string productLicenseId, string serial);

        void DownloadLicense();
    }

    internal sealed class Licensing : ILicensing
    {
        public ISerialNumber SerialNumber { get; } = new MachineSerialNumber();

        public void AddProductLicense(string user, string password, string productLicenseId, string serial)
        {
            throw new LicensingException("The licence service is not available.");
        }

        public void DownloadLicense()
        {
            throw new LicensingException("The licence service is not available.");
        }
    }

    /// <summary>A serial derived from the computer's name, the same on every call.</summary>
    internal sealed class MachineSerialNumber : ISerialNumber
    {
        public string Serial
        {
            get
            {
                using (var sha = SHA1.Create())
                {
                    var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                    var builder = new StringBuilder();
                    for (int i = 0; i < 8; i++)
                        builder.Append(hash[i].ToString("X2"));
                    return builder.ToString();
                }
            }
        }
    }
}

