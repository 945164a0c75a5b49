using System;
using System.IO;
using Melvovex.Communicate;
using Melvovex.Database;
using MessageDefine;
using ProjectSally;
using Xunit;
using Tools = MessageDefine.Message.Tools;

namespace Tests.GuiderTools
{
    /// <summary>
    /// GUIDER_3D's handler of the tools palette's requests (what App.StartTools hands the requests
    /// of its channel to), called directly: the channel's named semaphores do not work under Mono.
    /// The settings go through ProjectManager, so these share the Melvovex.Setup collection.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class ToolsMessageDispatcherTests : IDisposable
    {
        private readonly string _root;

        public ToolsMessageDispatcherTests()
        {
            _root = Path.Combine(Path.GetTempPath(), "guidertools_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_root);
            ProjectManager.Initialize(_root);
        }

        public void Dispose()
        {
            Database.Dispose();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        private static ResponseMessage Run(MessageCode code, object data = null)
        {
            return ToolsMessageDispatcher.Run(new RequestMessage((long)code, data)).Result;
        }

        [Fact]
        public void A_correction_temperature_from_the_palette_is_stored_and_read_back()
        {
            var res = Run(Tools.CODE_CORRECTION_TEMPERATURE_SET, 31.5);
            Assert.Equal((long)Tools.CODE_CORRECTION_TEMPERATURE_SET, res.Code);
            Assert.Equal(OperationCode.SUCCESS, res.Status);
            Assert.Equal(31.5, ProjectManager.GetContainer<RegCorr>().Temperature);

            // The setting is in the settings file: a new start reads it.
            ProjectManager.Initialize(_root);
            res = Run(Tools.CODE_CORRECTION_TEMPERATURE);
            Assert.Equal(OperationCode.SUCCESS, res.Status);
            Assert.Equal(31.5, res.DataAs<double>());
        }

        [Fact]
        public void A_station_without_height_is_stored_with_the_empty_marker()
        {
            Run(Tools.CODE_SETTING_STATION_DATA_SET, new[] { 10.5, -2.25, double.NaN });
            var res = Run(Tools.CODE_SETTING_STATION_DATA);
            Assert.Equal(new[] { 10.5, -2.25, 1e-37 }, res.DataAs<double[]>());
        }

        [Fact]
        public void Codes_of_other_handlers_get_no_response()
        {
            Assert.Null(Run(MessageCode.REQ_START_TRACKING));
        }
    }
}
