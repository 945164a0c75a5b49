/*
 * Runs queued actions one at a time on a System.Timers.Timer that fires once per delay and rearms
 * itself after each step. Standby adds work and wakes the timer. An item marked IsWait puts the
 * worker into a waiting mode, and no further main items run until Complete is called or a cancel
 * action throws. During that wait, the oldest item queued by Cancel runs once. The timer stops
 * itself after a run of empty ticks, and Standby or Stop start it again.
 */
using System.Timers;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace Melvovex.Control
{
    public class QueueWorker
    {
        const int ModeMainExecute = 0;
        const int ModeMainWait = 1;

        static int _ids = 1;
        /// <summary>
        /// Shared by every instance and by both Standby and Cancel, so all item ids count up
        /// together and wrap from 9999 back to 0000.
        /// </summary>
        static long Code = 0;

        int _delayTime;
        int _mode;
        int _idleWait;
        bool _cancelQueueExecuted;

        // 実行を管理するキュー
        Queue<QueueItem> _mainQueue = new Queue<QueueItem>();

        // 予約キャンセルを管理するキュー
        Queue<CancelQueueItem> _cancelQueue = new Queue<CancelQueueItem>();

        System.Timers.Timer _timer;

        public string Id { get; private set; }

        public static QueueWorker StartNew(int delayTime = 10)
        {
            return new QueueWorker(delayTime);
        }

        private QueueWorker(int delayTime)
        {
            _delayTime = delayTime;
            _mode = ModeMainExecute;
            Id = $"#{_ids}";
            _ids++;

            _timer = new System.Timers.Timer();
            _timer.Interval = _delayTime;
            // With AutoReset false each tick is one step, and OnTimerElaplsed decides whether to
            // rearm it.
            _timer.AutoReset = false;
            _timer.Elapsed += OnTimerElaplsed;

            Logger.Trace($"QueueWorker({Id}) was created and started.");
        }

        public bool IsEmpty
        {
            get
            {
                return GetIsEmpty();
            }
        }

        public void Stop()
        {
            // Appends a logging item behind any queued work and starts the timer if needed. It
            // then polls every millisecond until the timer reports it is not enabled.
            _mainQueue.Enqueue(new QueueItem((id) => {
                Logger.Trace($"QueueWorker({Id}) was stopped.");
            }));

            if (!_timer.Enabled)
            {
                _idleWait = 0;
                _timer.Start();
            }

            while (_timer.Enabled)
            {
                Thread.Sleep(1);
            }
        }

        public void Complete()
        {
            _mode = ModeMainExecute;
        }

        public string Standby(QueueItem item)
        {
            lock (_mainQueue)
            {
                item.Id = $"M{Code:D4}";

                Code++;
                if (Code > 9999) Code = 0;

                _mainQueue.Enqueue(item);

                // キューワーカーを動作させる
                if (!_timer.Enabled)
                {
                    _idleWait = 0;
                    _timer.Start();
                }

                return item.Id;
            }
        }

        public string Cancel(CancelQueueItem item)
        {
            lock (_cancelQueue)
            {
                item.Id = $"C{Code:D4}";

                Code++;
                if (Code > 9999) Code = 0;

                _cancelQueue.Enqueue(item);

                return item.Id;
            }
        }

        void OnTimerElaplsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                switch (_mode)
                {
                    case ModeMainExecute:
                        MainExecute();
                        break;
                    case ModeMainWait:
                        MainWait();
                        break;
                    default:
                        break;
                }
            }

            // アイドル時にはタイマーを止める
            if (_idleWait <= 10) _timer.Start();
        }

        void MainExecute()
        {
            if (_mainQueue.Count == 0)
            {
                // Each empty tick is counted. After 11 in a row the handler stops rearming, so
                // with the default 10 ms delay the timer halts after about 110 ms of idleness.
                _idleWait++;
                return;
            }

            _idleWait = 0;

            QueueItem item;
            // The item is only peeked, so it stays queued and IsEmpty stays false while its action
            // runs.
            lock (_mainQueue) { item = _mainQueue.First(); }

            // 処理開始後は予約キャンセル可能
            if (item.IsWait)
            {
                // The mode changes before the action runs, so an action that calls Complete itself
                // ends the wait at once.
                _cancelQueueExecuted = false;
                _mode = ModeMainWait;
            }

            // 処理を実行
            try
            {
                item.Action?.Invoke(item.Id);
            }
            catch (System.Exception e)
            {
                Logger.Error(e, "Failed to execute QueueItem. Id=" + item.Id);
            }
            finally
            {
                // Dequeued whether or not the action threw, so a failing item is not retried.
                lock (_mainQueue) { _mainQueue.Dequeue(); }
            }
        }

        /// <summary>
        /// MainWait never touches _idleWait, which was reset when the waiting item started, so the
        /// timer keeps ticking for as long as the wait lasts.
        /// </summary>
        void MainWait()
        {
            if (_cancelQueue.Count == 0)
            {
                return;
            }

            // 予約キャンセルは、予約毎に1度のみ実行される
            if (!_cancelQueueExecuted)
            {
                // The flag is reset only when the next IsWait item starts, so cancels queued later
                // in the same wait stay queued for a later one.
                CancelQueueItem item;
                lock (_cancelQueue) { item = _cancelQueue.First(); }

                // 処理を実行し、配列からは常に削除する
                try
                {
                    item.Action?.Invoke(item.Id);
                }
                catch (System.Exception e)
                {
                    Logger.Error(e, "Failed to execute CancelQueueItem. Id=" + item.Id);
                    // A failing cancel ends the wait as if Complete had been called.
                    _mode = ModeMainExecute;
                }
                finally
                {
                    lock (_cancelQueue) { _cancelQueue.Dequeue(); }
                    _cancelQueueExecuted = true;
                }
            }
        }

        bool GetIsEmpty()
        {
            // With the main queue empty and no item waiting, leftover cancels are dropped, since
            // there is nothing left to cancel.
            if (_mainQueue.Count == 0 && _mode == ModeMainExecute) _cancelQueue.Clear();
            return (_mainQueue.Count + _cancelQueue.Count == 0) && (_mode == ModeMainExecute);
        }
    }
}
