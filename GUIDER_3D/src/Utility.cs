/*
 * Gathers application-level helpers: opening a PDF through the operating system, storing and
 * reading a license auth code in a small XML file, and supplying fixed ISV details.
 * WriteLicenseInfo writes a Property root holding one AuthCode element, and GetAuthCode reads
 * exactly that layout back, so the two must change together.
 */
using Melvovex;
using Melvovex.TotalStation.Calc;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Xml;
using Brimeto.Csi.IO;
using Brimeto.Ssi.Core.Portable;
using Brimeto.Ssi.Core.Win32;
using Brimeto.Ssi.DriverManagement;
using Brimeto.Ssi.Interfaces.Vision.Portable;

namespace ProjectSally
{
    /// <summary>
    /// Utility methods.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// OpenPdf.
        /// </summary>
        public static bool OpenPdf(string filePath)
        {
            try
            {
                // A missing file returns false before any process is started, and any exception
                // from Process.Start also becomes false. Success means only that the start call
                // returned, not that the document opened.
                if (!System.IO.File.Exists(filePath)) return false;

                var process = System.Diagnostics.Process.Start(filePath);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Write product key.
        /// </summary>
        /// <param name="fullpath">File path.</param>
        /// <param name="serial">Serial Num.</param>
        /// <returns>result.</returns>
        public static bool WriteLicenseInfo(string fullpath, string serial)
        {
            if (string.IsNullOrEmpty(fullpath) || string.IsNullOrEmpty(serial))
            {
                return false;
            }

            try
            {
                // Only the directory step is guarded, so an exception while creating or writing
                // the XML below reaches the caller instead of returning false.
                string dirName = System.IO.Path.GetDirectoryName(fullpath);
                if (!System.IO.Directory.Exists(dirName))
                {
                    System.IO.Directory.CreateDirectory(dirName);
                }
            }
            catch
            {
                return false;
            }

            // An existing file at fullpath is replaced, giving an indented document such as
            // <Property><AuthCode>serial</AuthCode></Property>.
            XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(fullpath, settings))
            {
                writer.WriteStartElement("Property");
                WriteElement(writer, "AuthCode", serial);
                writer.WriteEndElement();
                writer.Flush();
            }
            return true;
        }

        /// <summary>
        /// Get product key.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <returns>product key.</returns>
        public static string GetAuthCode(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return null;
            if (!System.IO.File.Exists(filePath)) return null;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);
                // Only children of the root Property element are searched. The first AuthCode with
                // non-empty text wins, and an empty one is skipped so that a later AuthCode can
                // still be returned.
                XmlNodeList list = doc.SelectNodes("/Property");
                foreach (XmlNode prop in list)
                {
                    for (int i = 0; i < prop.ChildNodes.Count; i++)
                    {
                        var item = prop.ChildNodes[i];
                        switch (item.Name)
                        {
                            case "AuthCode":
                                if (!string.IsNullOrEmpty(item.InnerText))
                                {
                                    return item.InnerText;
                                }
                                break;
                        }
                    }

                }
            }
            catch (XmlException e)
            {
                // Malformed XML is logged and yields null, just like a missing file, while other
                // exceptions such as I/O errors are not caught here.
                Logger.Error(e);
            }
            return null;
        }

        private static bool WriteElement(XmlWriter writer, string element, string value)
        {
            // Nothing is written when the writer or element name is missing, and WriteLicenseInfo
            // ignores the false result.
            if (writer == null || string.IsNullOrEmpty(element))
            {
                return false;
            }

            writer.WriteStartElement(element);
            writer.WriteValue(value);
            writer.WriteEndElement();
            return true;
        }
    }

	public class ApplicationDetails : IIsvDetails
	{
		#region Public properties

		/// <summary>
		/// Returns the instance itself, so callers asking for IIsvDetails get this object's fixed
		/// IsvName and ApplicationId.
		/// </summary>
		public IIsvDetails IsvDetails
		{
			get { return this; }
		}

		public string IsvName
		{
			get { return "GUIDER 3D"; }
		}

		public string ApplicationId
		{
			get { return "YOUR_APPLICATION_ID"; }
		}

		#endregion
	}
}
