/*
 * Locates a native licensing library through a registry value, checks an RSA signature appended to
 * its file, loads it and calls its exports to read the license text and the device serial number.
 * GetLicense and GetSerialNumber each follow the same steps: load the module, confirm the export
 * exists, call once with a null buffer to learn the size, call again to fill a buffer, then free
 * the module. The first validation that succeeds stores the path in _licensingDllPath, and later
 * loads in the same process reuse that path without hashing the file again. Failures surface as
 * LicensingException carrying an ErrorCodes value.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Brimeto.Licensing.Internal
{
    /// <summary>
    /// Access to the native licensing DLL, which provides the license file and the device serial number.
    /// </summary>
    internal static class Licensing
    {
        /// <summary>
        /// Stays null until a signature check and load succeed. Once it is set, LoadLicensingDLL
        /// loads from it directly and skips both the registry read and the signature check.
        /// </summary>
        private static string _licensingDllPath;
        /// <summary>
        /// Number of trailing bytes of the DLL file taken as the signature. All the leading bytes
        /// before them are what gets hashed.
        /// </summary>
        private const int signaturelength = 64;
        private const string REGISTRY_KEY = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Brimeto Mobile\\Activation";
        private const string REGISTRY_VALUE = "Dll";

        // Public key blob used to verify the signature of the licensing DLL.
        private static byte[] publicblob = new byte[] { /* PUBLIC_KEY_BLOB_PLACEHOLDER */ };

        /// <summary>
        /// Each native entry point is declared twice, once from kernel32.dll for desktop Windows
        /// and once from coredll.dll for Windows CE. The private wrappers further down pick one at
        /// run time.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", SetLastError = true)]
        private static extern IntPtr LoadLibraryPC(string dllname);

        [DllImport("coredll.dll", EntryPoint = "LoadLibrary", SetLastError = true)]
        private static extern IntPtr LoadLibraryCE(string dllname);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", SetLastError = true)]
        private static extern IntPtr GetProcAddressPC(IntPtr hModule, string procname);

        [DllImport("coredll.dll", EntryPoint = "GetProcAddress", SetLastError = true)]
        private static extern IntPtr GetProcAddressCE(IntPtr hModule, string procname);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary", SetLastError = true)]
        private static extern bool FreeLibraryPC(IntPtr dll);

        [DllImport("coredll.dll", EntryPoint = "FreeLibrary", SetLastError = true)]
        private static extern bool FreeLibraryCE(IntPtr dll);

        /// <summary>
        /// These bind by name to the licensing library, and GetLicense and GetSerialNumber check
        /// for the export with GetProcAddress before calling. Both exports are called twice: first
        /// with a null buffer and size 0, then with a buffer sized from the size value left by the
        /// first call.
        /// </summary>
        [DllImport("trmlslic.dll", EntryPoint = "GetDefaultLicenseFile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern ErrorCodes GetDefaultLicenseFile(StringBuilder license, ref int licensesize);

        [DllImport("trmlslic.dll", EntryPoint = "GetSerialNumber", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern ErrorCodes GetSerialNumber(StringBuilder serialnumber, ref int serialnumbersize);

        /// <summary>
        /// Returns a module handle that the caller must release with FreeLibrary. A zero handle can
        /// only come from the cached-path branch, because the validating branch throws instead of
        /// returning zero.
        /// </summary>
        private static IntPtr LoadLicensingDLL()
        {
            IntPtr module = IntPtr.Zero;
            if (_licensingDllPath != null)
            {
                module = LoadLibrary(_licensingDllPath);
            }
            else
            {
                module = ValidateAndLoadLicensingDLL();
            }
            return module;
        }

        /// <summary>
        /// Reads the DLL path from the registry, rejects a missing value or a missing file,
        /// verifies the signature, and only then loads the library. An exception from the registry
        /// read is treated like an absent value, so it also ends in
        /// E_LICENSINGDLL_REGISTRYKEYNOTFOUND.
        /// </summary>
        private static IntPtr ValidateAndLoadLicensingDLL()
        {
            string dllPath;
            try
            {
                dllPath = Registry.GetValue(REGISTRY_KEY, REGISTRY_VALUE, string.Empty) as string;
            }
            catch
            {
                dllPath = null;
            }

            if (string.IsNullOrEmpty(dllPath))
            {
                throw new LicensingException("Licensing DLL registry key was not found.", ErrorCodes.E_LICENSINGDLL_REGISTRYKEYNOTFOUND);
            }
            if (!File.Exists(dllPath))
            {
                throw new LicensingException("Licensing DLL was not found.", ErrorCodes.E_LICENSINGDLL_NOTFOUND);
            }

            byte[] fileBytes = ReadAllBytes(dllPath);
            // A file shorter than the signature cannot hold both content and signature. A file of
            // exactly 64 bytes passes this check with empty content.
            if (fileBytes.Length < signaturelength)
            {
                throw new LicensingException("Licensing DLL is invalid - too small.", ErrorCodes.E_LICENSINGDLL_INVALID);
            }

            // Splits the file into content and signature. For example, with 10,064 bytes, bytes 0
            // to 9,999 are the content and bytes 10,000 to 10,063 are the signature.
            byte[] content = new byte[fileBytes.Length - signaturelength];
            Array.Copy(fileBytes, 0, content, 0, content.Length);
            byte[] signature = new byte[signaturelength];
            Array.Copy(fileBytes, fileBytes.Length - signaturelength, signature, 0, signaturelength);

            // The stream is made publicly visible so that GetBuffer returns the content array.
            // Because the stream wraps the whole array from index 0, the hash covers exactly the
            // content bytes.
            using (MemoryStream stream = new MemoryStream(content, 0, content.Length, false, true))
            {
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                byte[] hash = sha1.ComputeHash(stream.GetBuffer());
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                // The SHA-1 hash of the content is checked against the appended signature using
                // the embedded public key blob. A mismatch throws before the library is ever
                // loaded.
                rsa.ImportCspBlob(publicblob);
                if (!rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA1"), signature))
                {
                    throw new LicensingException("Licensing DLL is invalid - invalid signature.", ErrorCodes.E_LICENSINGDLL_INVALID);
                }
            }

            IntPtr module = LoadLibrary(dllPath);
            if (module == IntPtr.Zero)
            {
                throw new LicensingException("Error", ErrorCodes.E_LICENSINGDLL_INVALID);
            }
            // Cached only after both the signature check and the load succeed, so a failed attempt
            // leaves the next call to validate again.
            _licensingDllPath = dllPath;
            return module;
        }

        /// <summary>
        /// Reads the default license file through the licensing DLL.
        /// </summary>
        public static string GetLicense()
        {
            int size = 0;
            string license = null;
            IntPtr module = LoadLicensingDLL();
            if (module == IntPtr.Zero)
            {
                throw new LicensingException("Error", ErrorCodes.E_LICENSINGDLL_INVALID);
            }

            // The error is held rather than thrown at once, so that FreeLibrary below runs for
            // every outcome handled here before anything is raised.
            LicensingException error = null;
            if (GetProcAddress(module, "GetDefaultLicenseFile") == IntPtr.Zero)
            {
                error = new LicensingException("Error", ErrorCodes.E_LICENSINGDLL_INVALID);
            }
            else
            {
                // Only an S_OK result from this sizing call leads to the second call. The four
                // license-file codes map to specific messages, and any other code becomes a
                // generic error that keeps the code.
                ErrorCodes result = GetDefaultLicenseFile(null, ref size);
                switch (result)
                {
                    case ErrorCodes.S_OK:
                        StringBuilder buffer = new StringBuilder(size);
                        // Fills a buffer whose capacity is the size reported by the first call,
                        // and the text becomes the license string.
                        GetDefaultLicenseFile(buffer, ref size);
                        license = buffer.ToString();
                        break;
                    case ErrorCodes.E_LICENSEFILE_NOTFOUND:
                        error = new LicensingException("The license file was not found.", result);
                        break;
                    case ErrorCodes.E_LICENSEFILE_INVALID:
                        error = new LicensingException("The license file is invalid.", result);
                        break;
                    case ErrorCodes.E_LICENSEFILE_INVALIDSIGNATURE:
                        error = new LicensingException("The license file has an invalid signature.", result);
                        break;
                    case ErrorCodes.E_LICENSEFILE_INVALIDSERIALNUMBER:
                        error = new LicensingException("The license file does not match the serial number for this device.", result);
                        break;
                    default:
                        error = new LicensingException("Error", result);
                        break;
                }
            }

            FreeLibrary(module);
            if (error != null)
            {
                throw error;
            }
            return license;
        }

        /// <summary>
        /// Reads the serial number of this device through the licensing DLL.
        /// </summary>
        public static string GetSerialNumber()
        {
            int size = 0;
            string serialNumber = null;
            IntPtr module = LoadLicensingDLL();
            if (module == IntPtr.Zero)
            {
                throw new LicensingException("Error", ErrorCodes.E_LICENSINGDLL_INVALID);
            }

            // Unlike GetLicense, this method frees the module on each failing branch and then
            // throws immediately, rather than holding the error until the end.
            if (GetProcAddress(module, "GetSerialNumber") == IntPtr.Zero)
            {
                FreeLibrary(module);
                throw new LicensingException("Error", ErrorCodes.E_LICENSINGDLL_INVALID);
            }

            // Same two-call pattern as GetLicense, but any result other than S_OK is reported with
            // a generic message and the native code.
            ErrorCodes result = GetSerialNumber(null, ref size);
            if (result == ErrorCodes.S_OK)
            {
                StringBuilder buffer = new StringBuilder(size);
                GetSerialNumber(buffer, ref size);
                serialNumber = buffer.ToString();
                FreeLibrary(module);
            }
            else
            {
                FreeLibrary(module);
                throw new LicensingException("Error", result);
            }
            return serialNumber;
        }

        /// <summary>
        /// Uses the desktop import unless the current platform is WinCE. GetProcAddress and
        /// FreeLibrary below make the same test, so all three calls go through the same system
        /// library.
        /// </summary>
        private static IntPtr LoadLibrary(string dllname)
        {
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                return LoadLibraryPC(dllname);
            }
            return LoadLibraryCE(dllname);
        }

        private static IntPtr GetProcAddress(IntPtr hModule, string procname)
        {
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                return GetProcAddressPC(hModule, procname);
            }
            return GetProcAddressCE(hModule, procname);
        }

        private static bool FreeLibrary(IntPtr dll)
        {
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                return FreeLibraryPC(dll);
            }
            return FreeLibraryCE(dll);
        }

        /// <summary>
        /// Reads a whole file into a byte array.
        /// </summary>
        public static byte[] ReadAllBytes(string path)
        {
            byte[] bytes = null;
            // FileShare.Read lets other readers keep the file open while it is read here.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                int offset = 0;
                int remaining = (int)stream.Length;
                bytes = new byte[remaining];
                // Stream.Read may return fewer bytes than requested, so the loop advances offset
                // and remaining by each partial count until the array, sized from the file length,
                // is full.
                while (remaining > 0)
                {
                    int read = stream.Read(bytes, offset, remaining);
                    offset += read;
                    remaining -= read;
                }
            }
            return bytes;
        }

        /// <summary>
        /// Exception raised by the licensing DLL access.
        /// </summary>
        public class LicensingException : ApplicationException
        {
            /// <summary>
            /// Lets callers tell kinds of failure apart by code rather than by message text.
            /// </summary>
            public ErrorCodes ErrorCode;

            public LicensingException(string message, ErrorCodes failureReason) : base(message)
            {
                ErrorCode = failureReason;
            }
        }

        /// <summary>
        /// Result codes returned by the licensing DLL.
        /// </summary>
        public enum ErrorCodes : int
        {
            /// <summary>
            /// S_OK is zero and every failure code is negative. The E_LICENSEFILE codes are matched
            /// against results from the native library, while the E_LICENSINGDLL codes are raised
            /// by this class itself.
            /// </summary>
            S_OK = 0,
            E_FAIL = -2147467259,
            E_INVALIDARG = -2147024809,
            E_LICENSEFILE_NOTFOUND = -2147220991,
            E_LICENSEFILE_INVALID = -2147220990,
            E_LICENSEFILE_INVALIDSIGNATURE = -2147220989,
            E_LICENSEFILE_INVALIDSERIALNUMBER = -2147220988,
            E_LICENSINGDLL_REGISTRYKEYNOTFOUND = -2147220987,
            E_LICENSINGDLL_NOTFOUND = -2147220986,
            E_LICENSINGDLL_INVALID = -2147220985,
        }
    }
}
