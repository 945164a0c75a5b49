using System;
using System.Linq;
using System.Reflection;
using System.IO;

using Brimeto.Core;
using Brimeto.Core.Supervisor;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Types;
using Brimeto.Core.Variables;

namespace Brimeto.Xnp.Common.HelpClasses
{
    /// <summary>
    /// Reads version, attribute and build-time details of the running assembly and firmware
    /// versions from a device.
    /// </summary>
    public static class VersionHelper
    {
        // Get versions from the files

        /// <summary>
        /// Reads the version from the assembly, i.e. client version
        /// </summary>
        /// <returns>Returns the version read.</returns>
        public static Version GetAssemblyVersion()
        {
            // Uses the entry assembly, so the version is the client executable's, not this
            // library's.
            return Assembly.GetEntryAssembly().GetName().Version;
        }

        /// <summary>
        /// Reads the version from the assembly as a string
        /// </summary>
        /// <returns>Returns the version read.</returns>
        public static string GetAssemblyVersionAsString()
        {
            return VersionHelper.GetAssemblyVersion().ToString();
        }

        /// <summary>
        /// Reads the link time stored in the PE header of the calling assembly's file.
        /// </summary>
        public static DateTime GetLinkerTimestamp()
        {
            string filePath = Assembly.GetCallingAssembly().Location;
            // Offset 60 holds the file position of the PE signature; the time stamp lies 8 bytes
            // after it.
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            byte[] b = new byte[2048];
            Stream s = null;

            try
            {
                s = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                // Only the first 2048 bytes are read, so the PE header must start within them.
                s.Read(b, 0, 2048);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }


            int i = BitConverter.ToInt32(b, c_PeHeaderOffset);
            // The stamp is seconds since 1970-01-01 UTC; for example 86400 gives 1970-01-02.
            int secondsSince1970 = BitConverter.ToInt32(b, i + c_LinkerTimestampOffset);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(secondsSince1970);
            // Only whole hours of the local offset are added, so a zone such as +05:30 gains 5
            // hours, not 5.5.
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);

            return dt;
        }

        /// <summary>
        /// Reads the title from the assembly attributes, i.e. client executable file name
        /// </summary>
        /// <returns>Returns the title read.</returns>
        public static string GetAssemblyTitle()
        {
            string title = string.Empty;
            // GetCallingAssembly makes these readers report the caller's attributes, not this
            // library's.
            Assembly me = Assembly.GetCallingAssembly();

            //I want the title of the assembly.
            Object[] myAttributes = me.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
            // The attribute is read only when exactly one is present; otherwise an empty string is
            // returned.
            if (myAttributes.Length == 1)
            {
                title = ((System.Reflection.AssemblyTitleAttribute)myAttributes[0]).Title;
            }
            return title;
        }

        /// <summary>
        /// Reads the description from the assembly attributes.
        /// Used in executable properties
        /// </summary>
        /// <returns>Returns the description read.</returns>
        public static string GetAssemblyDescription()
        {
            string description = string.Empty;
            Assembly callingAssmbly = Assembly.GetCallingAssembly();

            Object[] myAttributes = callingAssmbly.GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
            if (myAttributes.Length == 1)
            {
                description = ((System.Reflection.AssemblyDescriptionAttribute)myAttributes[0]).Description;
            }
            return description;
        }

        /// <summary>
        /// Reads the product from the assembly attributes.
        /// Used in executable properties
        /// </summary>
        /// <returns>Returns the product read.</returns>
        public static string GetAssemblyProduct()
        {
            string product = string.Empty;
            Assembly callingAssmbly = Assembly.GetCallingAssembly();

            Object[] myAttributes = callingAssmbly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if (myAttributes.Length == 1)
            {
                product = ((System.Reflection.AssemblyProductAttribute)myAttributes[0]).Product;
            }
            return product;
        }

        /// <summary>
        /// Reads the company from the assembly attributes.
        /// Used in executable properties
        /// </summary>
        /// <returns>Returns the company read.</returns>
        public static string GetAssemblyCompany()
        {
            string company = string.Empty;
            Assembly callingAssmbly = Assembly.GetCallingAssembly();

            Object[] myAttributes = callingAssmbly.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
            if (myAttributes.Length == 1)
            {
                company = ((System.Reflection.AssemblyCompanyAttribute)myAttributes[0]).Company;
            }
            return company;
        }

        /// <summary>
        /// Reads the copyright from the assembly attributes.
        /// Used in executable properties
        /// </summary>
        /// <returns>Returns the copyright read.</returns>
        public static string GetAssemblyCopyright()
        {
            string copyright = string.Empty;
            Assembly callingAssmbly = Assembly.GetCallingAssembly();

            Object[] myAttributes = callingAssmbly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            if (myAttributes.Length == 1)
            {
                copyright = ((System.Reflection.AssemblyCopyrightAttribute)myAttributes[0]).Copyright;
            }
            return copyright;
        }

        /// <summary>
        /// Reads the configuration from the assembly attributes.
        /// Used in executable properties
        /// </summary>
        /// <returns>Returns the configuration read.</returns>
        public static string GetAssemblyConfiguration()
        {
            string configuration = string.Empty;

            Assembly callingAssmbly = Assembly.GetCallingAssembly();


            Object[] myAttributes = callingAssmbly.GetCustomAttributes(typeof(System.Reflection.AssemblyConfigurationAttribute), false);
            if (myAttributes.Length == 1)
            {
                configuration = ((System.Reflection.AssemblyConfigurationAttribute)myAttributes[0]).Configuration;
            }
            return configuration;
        }

        /// <summary>
        /// Reads the firmware version, i.e. firmware version from the instrument
        /// </summary>
        /// <param name="client">XNP entry point class</param>
        /// <returns>Returns the firmware version.</returns>
        public static string GetDeviceFirmwareVersion(IXnpClientBase client, int deviceType, UInt32 serialNumber)
        {
            // Stays "Unknown" when no entry matches the device type and serial number.
            string firmwareVersion = "Unknown";

            GetDeviceFirmwareVersions_Response resp;
            IRequestInfo requestInfo = client.SupervisorHandler.SendRequest<GetDeviceFirmwareVersions_Response>(
                client.SupervisorHandler.GetNextHandleId(),
                new GetDeviceFirmwareVersions_Request(), out resp);
            if (requestInfo.IsOk)
            {
                foreach (DeviceFirmwareVersion version in resp.DeviceFirmwareVersions)
                {
                    if (version.DeviceType == deviceType)
                    {
                        // A serial number of 0 takes the first entry of the given device type.
                        if (serialNumber == 0
                            || version.SerialNumber == serialNumber)
                        {
                            firmwareVersion = string.Format(
                                "{0}.{1}.{2}.{3}",
                                version.FirmwareVersion.Major,
                                version.FirmwareVersion.Minor,
                                version.FirmwareVersion.Build,
                                version.FirmwareVersion.Revision);
                            break;
                        }
                    }
                }
            }
            else
            {
                // On failure the request dump is returned as the version text instead of an
                // exception.
                firmwareVersion = "GetDeviceFirmwareVersions failed, " + requestInfo.Dump();
            }

            return firmwareVersion;
        }
    }
}
