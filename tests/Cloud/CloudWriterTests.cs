using System;
using System.IO;
using RWCXWrapper;
using Xunit;

namespace Tests.Cloud
{
    public class CloudWriterTests
    {
        [Fact]
        public void WriterWritesThePointsOfEachListAddedToIt()
        {
            var path = Path.Combine(Path.GetTempPath(), "cloud_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (var writer = new RWCXCloudWriter(path))
                using (var first = new PointList())
                using (var second = new PointList())
                {
                    first.Add(1.5f, -2.25f, 3f, 255, 0, 10);
                    first.Add(0.1f, 0.2f, 0.3f, 1, 2, 3);
                    second.Add(-100f, 20.125f, 0.001f, 0, 128, 255);
                    Assert.True(writer.AddPointToCloud(first));
                    Assert.True(writer.AddPointToCloud(second));
                }
                Assert.Equal(new[] { "1.5 -2.25 3 255 0 10", "0.1 0.2 0.3 1 2 3", "-100 20.125 0.001 0 128 255" }, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
