using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Xnp.Common.Models;
using ICSharpCode.SharpZipLib.Zip;
using LogCollector;
using Xunit;

namespace Tests.LogCollector
{
    /// <summary>
    /// Report lines and progress as the LogCollector window would show them.
    /// </summary>
    internal class RecordingReport : ILogReport, IProgress
    {
        public readonly List<string> Lines = new List<string>();

        public void AddToLogReport(string info) { Lines.Add(info); }
        public void AddToLogReport(string field, string value) { Lines.Add(field + ": " + value); }
        public void AddToLogReportError(string info) { Lines.Add(info); }
        public void AddToLogReportWarning(string info) { Lines.Add(info); }
        public void AddToLogReportHeader(string info) { Lines.Add(info); }
        public void ClearLogReport() { Lines.Clear(); }
        public void SaveLogReport() { }

        public string Message { get; set; }
        public int MaxValue { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// The parts of LogCollector that work without an instrument: packing the staged files and the
    /// key combination that switches advanced mode.
    /// </summary>
    public class LogCollectorOfflineTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "logcollector-tests-" + Guid.NewGuid().ToString("N"));

        public LogCollectorOfflineTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private LogManager NewLogManager(string tempFolder)
        {
            var report = new RecordingReport();
            return new LogManager(new XnpClientModel("LogCollectorTests"), report, tempFolder, new LogModel(), report);
        }

        [Fact]
        public void ZipItPacksTheStagedFolderAndRemovesIt()
        {
            string staged = Path.Combine(_dir, "TmpLog");
            Directory.CreateDirectory(Path.Combine(staged, "Capabilities"));
            File.WriteAllText(Path.Combine(staged, "Capabilities", "Capabilities.txt"), "caps");
            File.WriteAllText(Path.Combine(staged, "report.txt"), "report");
            string zip = Path.Combine(_dir, "out.zip");

            NewLogManager(staged).ZipIt(zip, false);

            Assert.False(Directory.Exists(staged));
            using (var zipFile = new ZipFile(zip))
            {
                var names = zipFile.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n).ToList();
                Assert.Equal(new[] { "Capabilities/Capabilities.txt", "report.txt" }, names);
                Assert.All(zipFile.Cast<ZipEntry>(), e => Assert.False(e.IsCrypted));
            }
        }

        [Fact]
        public void ZipItWithoutFileNameOnlyDropsTheStagedFiles()
        {
            // A cancelled save dialog leaves the name empty: no archive, and the staged files go.
            string staged = Path.Combine(_dir, "TmpLog");
            Directory.CreateDirectory(staged);
            File.WriteAllText(Path.Combine(staged, "report.txt"), "report");

            NewLogManager(staged).ZipIt("", true);

            Assert.False(Directory.Exists(staged));
            Assert.Empty(Directory.GetFiles(_dir));
        }

        [Fact]
        public void AdvancedModeNeedsCtrlAltThenAKeyThenCtrlAlt()
        {
            var ctrlAlt = new KeyEventArgs(Keys.Menu | Keys.Control | Keys.Alt);
            var other = new KeyEventArgs(Keys.A);
            var detect = new AdvancedModeDetection();

            // A key alone, or Ctrl+Alt twice with nothing between, does not switch.
            Assert.False(detect.IsAdvancedCombo(other));
            Assert.False(detect.IsAdvancedCombo(ctrlAlt));
            Assert.False(detect.IsAdvancedCombo(ctrlAlt));

            Assert.False(detect.IsAdvancedCombo(other));
            Assert.True(detect.IsAdvancedCombo(ctrlAlt));

            // The combination is used up: the next Ctrl+Alt opens a new window only.
            Assert.False(detect.IsAdvancedCombo(ctrlAlt));
        }
    }
}
