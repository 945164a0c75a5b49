using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Melvovex.Communicate;
using MessageDefine;
using Xunit;

namespace Tests.Communicate
{
    /// <summary>
    /// Messages between connectors of this process over the named pipes of their channels. Each
    /// message, and each disposal, comes a pause after the previous message: the listener needs it
    /// to open its next pipe (under Mono a connection made before is dropped, and a listener
    /// disposed before waits for ever).
    /// </summary>
    public class ConnectorCoreTests
    {
        private const long Timeout = 3000;

        private const int Pause = 300;

        private static string NewChannel() => "connector_" + Guid.NewGuid().ToString("N");

        [Fact]
        public void Events_carrying_the_program_values_are_delivered_and_other_objects_are_not()
        {
            var channel = NewChannel();
            var got = new BlockingCollection<EventMessage>();
            using (var listener = new ConnectorCore(channel, ""))
            using (var sender = new ConnectorCore("", channel))
            {
                listener.PopEventMessage += got.Add;
                EventMessage Send(EventMessage eve)
                {
                    Thread.Sleep(Pause);
                    Assert.True(sender.Push(eve, Timeout));
                    Assert.True(got.TryTake(out var received, (int)Timeout));
                    return received;
                }

                Assert.Equal("Starting", Send(new EventMessage(0, "Starting")).DataAs<string>());
                Assert.Equal(new[] { 1.5, -2.25 }, Send(new EventMessage((long)MessageCode.MC_EVT_ANGLE_UPDATE, new[] { 1.5, -2.25 })).DataAs<double[]>());
                var frame = Send(new EventMessage((long)MessageCode.StreamData, new VisionStreamData { Stream = new MemoryStream(new byte[] { 1, 2, 3 }), IsLocked = true, TelescopeBeam = new[] { 4.0, 5.0 } })).DataAs<VisionStreamData>();
                Assert.True(frame.IsLocked);
                Assert.Equal(new[] { 4.0, 5.0 }, frame.TelescopeBeam);
                Assert.Equal(3, frame.Stream.Length);

                // A file object is no value the program sends: it is neither built nor handed on.
                Thread.Sleep(Pause);
                Assert.True(sender.Push(new EventMessage(9, new FileInfo("connector.txt")), Timeout));
                var close = Send(new EventMessage((long)MessageCode.EVE_STARTUP_COMPLETE));
                Assert.Equal((long)MessageCode.EVE_STARTUP_COMPLETE, close.Code);
                Assert.Null(close.Data);
                Thread.Sleep(Pause);
            }
        }

        [Fact]
        public void A_frame_bigger_than_one_read_of_the_pipe_arrives_whole()
        {
            var channel = NewChannel();
            var got = new BlockingCollection<EventMessage>();
            // Disposed only after the checks: a push that failed midway leaves the channel held.
            var listener = new ConnectorCore(channel, "");
            listener.PopEventMessage += got.Add;
            using (var sender = new ConnectorCore("", channel))
            {
                var image = new byte[1 << 22];
                Assert.True(sender.Push(new EventMessage((long)MessageCode.StreamData, new VisionStreamData { Stream = new MemoryStream(image) }), Timeout));
                Assert.True(got.TryTake(out var eve, (int)Timeout));
                Assert.Equal(image.Length, eve.DataAs<VisionStreamData>().Stream.Length);
            }
            Thread.Sleep(Pause);
            listener.Dispose();
        }

        [Fact]
        public void A_push_given_a_timeout_waits_no_longer_than_it()
        {
            // A channel whose file and semaphores are there but whose pipes take no connection.
            var busy = NewChannel();
            var lockFile = Path.Combine(Path.GetTempPath(), $"~{busy}_listener.lock");
            File.WriteAllText(lockFile, "");
            using (new Semaphore(1, 1, $"{busy}_event_listener"))
            using (new Semaphore(1, 1, $"{busy}_request_listener"))
            using (var sender = new ConnectorCore("", busy))
            {
                var eve = Task.Run(() => sender.Push(new EventMessage(0, "Starting"), 300));
                var req = Task.Run(() => sender.Push(new RequestMessage(0), 300));
                Assert.True(eve.Wait(2000) && !eve.Result);
                Assert.True(req.Wait(2000) && req.Result == null);
            }
            File.Delete(lockFile);

            // A request that is not answered.
            var server = NewChannel();
            using (var listener = new ConnectorCore(server, ""))
            using (var requester = new ConnectorCore(NewChannel(), server))
            {
                listener.PopRequestMessage += req => null;
                Thread.Sleep(Pause);
                var watch = Stopwatch.StartNew();
                Assert.Null(requester.Push(new RequestMessage(0), 300));
                Assert.InRange(watch.ElapsedMilliseconds, 0, 2000);
                Thread.Sleep(Pause);
            }
        }

        [Fact]
        public void A_lock_file_left_by_a_process_that_ended_does_not_hold_the_channel()
        {
            var channel = NewChannel();
            File.WriteAllText(Path.Combine(Path.GetTempPath(), $"~{channel}_listener.lock"), "");
            using (new ConnectorCore(channel, ""))
            {
                // A connector that lives still holds its channel.
                Assert.Throws<ArgumentException>(() => new ConnectorCore(channel, ""));
                Thread.Sleep(Pause);
            }
        }

        [Fact]
        public void Requests_carrying_the_program_values_are_answered_and_other_objects_are_not_handled()
        {
            var server = NewChannel();
            var handled = new ConcurrentQueue<long>();
            using (var listener = new ConnectorCore(server, ""))
            using (var requester = new ConnectorCore(NewChannel(), server))
            using (var stranger = new ConnectorCore("", server))
            {
                listener.PopRequestMessage += req =>
                {
                    handled.Enqueue(req.Code);
                    return new ResponseMessage(req, OperationCode.SUCCESS, req.Data);
                };

                stranger.Push(new RequestMessage(9, new FileInfo("connector.txt")), Timeout);
                Thread.Sleep(Pause);
                var code = (long)MessageDefine.Message.Tools.CODE_SETTING_STATION_DATA_SET;
                var res = requester.Push(new RequestMessage(code, new[] { 10.5, -2.25, double.NaN }), Timeout);

                Assert.Equal(OperationCode.SUCCESS, res.Status);
                Assert.Equal(new[] { 10.5, -2.25, double.NaN }, res.DataAs<double[]>());
                Assert.Equal(new[] { code }, handled.ToArray());
                Thread.Sleep(Pause);
            }
        }
    }
}
