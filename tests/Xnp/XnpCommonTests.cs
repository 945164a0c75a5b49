using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Xnp.Common.Controllers;
using Brimeto.Xnp.Common.HelpClasses;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests.Xnp
{
    /// <summary>
    /// The helpers of the XNP controls: log zips, instrument discovery and variable files.
    /// </summary>
    public class XnpCommonTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "xnp-tests-" + Guid.NewGuid().ToString("N"));

        public XnpCommonTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void FolderZippedWithPasswordIsReadBackOnlyWithIt()
        {
            string logs = Path.Combine(_dir, "logs");
            Directory.CreateDirectory(Path.Combine(logs, "device"));
            File.WriteAllText(Path.Combine(logs, "service.txt"), "service log");
            File.WriteAllBytes(Path.Combine(logs, "device", "trace.bin"), new byte[] { 0, 1, 2, 250 });
            string zip = Path.Combine(_dir, "logs.zip");

            ZipHelper.CreateZipAndAddFolder(zip, logs, "secret");

            // Entries are named relative to the folder, with the subfolder kept.
            using (var zipFile = new ZipFile(zip))
            {
                var names = zipFile.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n).ToList();
                Assert.Equal(new[] { "device/trace.bin", "service.txt" }, names);
                Assert.All(zipFile.Cast<ZipEntry>(), e => Assert.True(e.IsCrypted));
            }

            string outFolder = Path.Combine(_dir, "out");
            ZipHelper.ExtractZipFile(zip, "secret", outFolder);
            Assert.Equal("service log", File.ReadAllText(Path.Combine(outFolder, "service.txt")));
            Assert.Equal(new byte[] { 0, 1, 2, 250 }, File.ReadAllBytes(Path.Combine(outFolder, "device", "trace.bin")));

            Assert.ThrowsAny<Exception>(() => ZipHelper.ExtractZipFile(zip, "wrong", Path.Combine(_dir, "wrong")));
            Assert.ThrowsAny<Exception>(() => ZipHelper.ExtractZipFile(zip, null, Path.Combine(_dir, "none")));
        }

        [Fact]
        public void EntryPointingOutsideTheTargetFolderIsNotWritten()
        {
            string zip = Path.Combine(_dir, "bad.zip");
            using (var stream = new ZipOutputStream(File.Create(zip)))
            {
                foreach (var name in new[] { "../escaped.txt", "kept.txt" })
                {
                    stream.PutNextEntry(new ZipEntry(name));
                    var bytes = System.Text.Encoding.ASCII.GetBytes(name);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.CloseEntry();
                }
            }

            using (var zipFile = new ZipFile(zip))
            {
                Assert.NotNull(zipFile.GetEntry("../escaped.txt"));
            }

            string outFolder = Path.Combine(_dir, "out");
            ZipHelper.ExtractZipFile(zip, null, outFolder);
            Assert.True(File.Exists(Path.Combine(outFolder, "kept.txt")));
            Assert.False(File.Exists(Path.Combine(_dir, "escaped.txt")));
            Assert.False(File.Exists(Path.Combine(outFolder, "escaped.txt")));
        }

        /// <summary>
        /// Hands a received SSDP message to the finder the way its receive loop does.
        /// </summary>
        private class ReceivingFinder : InstrumentFinder
        {
            public readonly List<DiscoverArgs> Found = new List<DiscoverArgs>();

            public ReceivingFinder() : base(false)
            {
                Discover += (s, e) => Found.Add(e);
            }

            public void Receive(string message)
            {
                var parts = message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts[0].StartsWith("HTTP"))
                    OnSsdpResponse(parts, null);
                else
                    OnSsdpNotify(parts, null);
            }
        }

        [Fact]
        public void SsdpAnswerOfASearchedInstrumentIsReported()
        {
            var finder = new ReceivingFinder();
            finder.AddSearch(InstrumentFinder.SurveyUUID);

            finder.Receive("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nUSN: uuid:0042::urn:brimeto-com:device:survey\r\n" +
                           "LOCATION: 127.0.0.1:5555|Survey 42|A012\r\n\r\n");
            var found = Assert.Single(finder.Found);
            Assert.Equal("Survey 42", found.Name);
            Assert.Equal(new IPEndPoint(IPAddress.Loopback, 5555), found.RemoteEP);
            Assert.Equal("A012", found.GenerationId);
            Assert.True(InstrumentFinder.IsUUID(found.UUID, InstrumentFinder.SurveyUUID));

            // An announcement without a name is reported under the instrument's address.
            finder.Receive("NOTIFY * HTTP/1.1\r\nNT: urn:brimeto-com:device:survey\r\nNTS: ssdp:alive\r\nLOCATION: 127.0.0.2:5556\r\n");
            Assert.Equal("127.0.0.2", finder.Found[1].Name);
            Assert.Null(finder.Found[1].GenerationId);

            // Answers for targets not searched for, and addresses that do not parse, are dropped.
            finder.Receive("HTTP/1.1 200 OK\r\nUSN: uuid:7::urn:brimeto-com:device:maintain\r\nLOCATION: 127.0.0.3:5555|M|A012\r\n");
            finder.Receive("HTTP/1.1 200 OK\r\nUSN: urn:brimeto-com:device:survey\r\nLOCATION: somewhere|S|A012\r\n");
            Assert.Equal(2, finder.Found.Count);
        }

        private static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text)
                    return (Button)c;
                var inner = FindButton(c, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        [Fact]
        public void VariablesExportedToAFileAreImportedWithTheirValues()
        {
            var variable = new StateTimeOutsV1(new TU32(600u), new TU32(3600u));
            var export = new VariableController.VarExportData();
            export.VariableList.Add(VariableController.VarExportItem.Create(variable));
            string file = Path.Combine(_dir, "vars.vrb");

            using (var dialog = new VarExportDialog(file, export.Variables))
            {
                dialog.Show();
                FindButton(dialog, "OK").PerformClick();
                dialog.Close();
            }

            VariableController.VarExportItem[] items;
            using (var dialog = new VarImportDialog(file))
            {
                items = dialog.GetItems(true);
            }
            var item = Assert.Single(items);
            Assert.Equal(StateTimeOutsV1.VariableId, item.VariableId);
            Assert.Equal(variable.Category, item.Category);
            Assert.Equal(variable.Func_InterfaceId, item.InterfaceId);

            // The controller decodes the hex data into a variable of the same id.
            var imported = new StateTimeOutsV1();
            using (var reader = new BinaryReader(new MemoryStream(HexConverter.GetBytes(item.Data))))
            {
                imported.ParseBinaryStream(reader, 1);
            }
            Assert.True(imported.ParsedOk);
            Assert.Equal(600u, (uint)imported.SystemIdleDetachDevices);
            Assert.Equal(3600u, (uint)imported.SystemSuspend);
        }

        [Fact]
        public void TraceFileHeaderLoadsOnlyWhenAllOfItIsRead()
        {
            byte[] written;
            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    TraceHelper.SaveTraceFileBinaryHeader(new ProtocolDescriptor("A", 7), writer);
                }
                written = ms.ToArray();
            }

            // Empty and truncated files must fail; the full header as written must load.
            foreach (int length in new[] { 0, 10, XnpBinaryHeader.HeaderSize })
            {
                var header = new TraceFileBinaryHeader();
                string errorMessage;
                bool loaded;
                using (var reader = new BinaryReader(new MemoryStream(written, 0, length)))
                {
                    loaded = header.LoadFromBinaryReader(reader, out errorMessage);
                }
                Assert.Equal(length == XnpBinaryHeader.HeaderSize, loaded);
                Assert.Equal(loaded, errorMessage.Length == 0);
                if (loaded)
                    Assert.Equal(7, header.XnpProtocol.VersionTag.Number);
            }
        }

        [Fact]
        public void HeaderFileOpenForReadingElsewhereLoads()
        {
            string file = Path.Combine(_dir, "device.trace");
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                TraceHelper.SaveTraceFileBinaryHeader(new ProtocolDescriptor("A", 7), writer);
            }

            // Loading only reads, so a file another reader holds open still loads.
            using (File.OpenRead(file))
            {
                string errorMessage;
                Assert.True(new TraceFileBinaryHeader().LoadFromFile(file, out errorMessage), errorMessage);
            }
        }
    }
}
