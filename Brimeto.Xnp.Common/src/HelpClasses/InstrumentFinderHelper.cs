/*
 * Waits, with a time limit, for a networked instrument to either answer discovery searches or stop
 * answering them. An instrument is matched either by IP address and port or by a Wi-Fi source
 * interface and a name containing an SSID. Each public method starts a fresh InstrumentFinder
 * through EnableInstrumentSearch, whose Discover events land in a private locked queue, then
 * drains that queue in its own loop and closes the finder through DisableInstrumentSearch at the
 * end. Progress and results are written to the console.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

namespace Brimeto.Xnp.Common.HelpClasses
{
  public class InstrumentFinderHelper
  {
    /// <summary>
    /// Null whenever no wait is running; each public method creates it at the start and discards it
    /// at the end, so every wait gets a new finder.
    /// </summary>
    private InstrumentFinder _instrumentFinder;
    /// <summary>
    /// Shared between the finder's Discover callback, which pushes into it, and the waiting loops,
    /// which pop from it; one instance is reused for the helper's whole lifetime.
    /// </summary>
    private readonly InstrumentFinderDiscoverQueue _instrumentFinderDiscoverQueue = new InstrumentFinderDiscoverQueue();

    #region Public functions

    /// <summary>
    /// Returns true only after ten search rounds in a row see no reply from remoteIp:remotePort
    /// before timeOutMs runs out. Replies from any other endpoint count as misses.
    /// </summary>
    public bool WaitForInstrumentDissapear(IPAddress remoteIp, int remotePort, int timeOutMs)
    {
      bool instrumentDissapear = false;

      EnableInstrumentSearch();
      Stopwatch stopWatch = new Stopwatch();
      stopWatch.Start();
      _instrumentFinder.Search();
      DiscoverArgs theEvent;
      WaitHandle[] waitHandles = new WaitHandle[] { _instrumentFinderDiscoverQueue.DataAvalible };
      instrumentDissapear = false;
      // Each round costs a 100 ms sleep plus up to a 200 ms wait, so ten silent rounds take about
      // 3 s. With timeOutMs of 2000 that streak can never complete and the method returns false.
      const int desiredNumContinuousNonResponses = 10;
      int numContinuousNonResponses = 0;
      while (stopWatch.ElapsedMilliseconds < timeOutMs && numContinuousNonResponses < desiredNumContinuousNonResponses)
      {
        _instrumentFinder.Search();
        Thread.Sleep(100);
        bool gotResponse = false;
        // Index 0 means DataAvalible was set within 200 ms; a timeout returns
        // WaitHandle.WaitTimeout and the round counts as a miss.
        int waitHandleIndex = WaitHandle.WaitAny(waitHandles, 200);
        if (waitHandleIndex == 0)
        {
          if (!_instrumentFinderDiscoverQueue.IsEmpty)
          {
            theEvent = _instrumentFinderDiscoverQueue.Pop();
            while (theEvent != null)
            {
              // On a match the rest of the queue is dropped, because one reply is enough to reset
              // the miss streak for this round.
              if (theEvent.RemoteEP.Address.Equals(remoteIp) && (theEvent.RemoteEP.Port == remotePort))
              {
                gotResponse = true;
                theEvent = null;
                _instrumentFinderDiscoverQueue.Clear();
                break;
              }
              theEvent = _instrumentFinderDiscoverQueue.Pop();
            }
          }
        }
        if (!gotResponse)
        {
          // The NotFound and Found prefixes are printed only when the state flips, and every round
          // adds a dot. Five misses after a reply therefore print as "NotFound .....".
          if (numContinuousNonResponses == 0)
          {
            Console.WriteLine();
            Console.Write("NotFound ");
          }
          numContinuousNonResponses++;
        }
        else
        {
          if (numContinuousNonResponses != 0)
          {
            Console.WriteLine();
            Console.Write("Found ");
          }
          numContinuousNonResponses = 0;
        }
        Console.Write(".");
      }
      stopWatch.Stop();
      Console.WriteLine();
      // The outcome is taken from elapsed time rather than from the miss count. A run whose tenth
      // miss finishes after timeOutMs is still reported as not disappeared.
      if (stopWatch.ElapsedMilliseconds >= timeOutMs)
      {
        instrumentDissapear = false;
        Console.WriteLine(
          "WaitForInstrumentDissapear: Instrument {0}:{1} never disappeared after waiting {2} ms",
          remoteIp, remotePort, stopWatch.ElapsedMilliseconds);
      }
      else
      {
        Console.WriteLine(
          "WaitForInstrumentDissapear: Instrument {0}:{1} not found after waiting {2} ms",
          remoteIp, remotePort, stopWatch.ElapsedMilliseconds);
        instrumentDissapear = true;
      }
      DisableInstrumentSearch();
      return instrumentDissapear;
    }

    /// <summary>
    /// Same miss-streak logic as WaitForInstrumentDissapear, but a reply counts only when it came
    /// in on a Wi-Fi interface and its name contains ssid.
    /// </summary>
    public bool WaitForInstrumentDissapearWiFi(string ssid, int timeOutMs)
    {
      bool instrumentDissapear = false;

      EnableInstrumentSearch();
      Stopwatch stopWatch = new Stopwatch();
      stopWatch.Start();
      _instrumentFinder.Search();
      // Here the 100 ms pause comes once before the loop rather than in every round. A round is
      // then bounded by the 200 ms wait, so ten silent rounds take about 2 s.
      Thread.Sleep(100);

      DiscoverArgs theEvent;
      WaitHandle[] waitHandles = {_instrumentFinderDiscoverQueue.DataAvalible};
      instrumentDissapear = false;

      const int desiredNumContinuousNonResponses = 10;
      int numContinuousNonResponses = 0;
      while (stopWatch.ElapsedMilliseconds < timeOutMs && numContinuousNonResponses < desiredNumContinuousNonResponses)
      {
        _instrumentFinder.Search();
        bool gotResponse = false;
        int waitHandleIndex = WaitHandle.WaitAny(waitHandles, 200);
        if (waitHandleIndex == 0)
        {
          if (!_instrumentFinderDiscoverQueue.IsEmpty)
          {
            theEvent = _instrumentFinderDiscoverQueue.Pop();
            while (theEvent != null)
            {
              // string.Contains is an ordinal, case-sensitive test, so the SSID must appear in the
              // discovered name with the same letter case.
              if (theEvent.SourceIf.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 && theEvent.Name.Contains(ssid))
              {
                gotResponse = true;
                theEvent = null;
                _instrumentFinderDiscoverQueue.Clear();
                break;
              }
              theEvent = _instrumentFinderDiscoverQueue.Pop();
            }
          }
        }
        if (!gotResponse)
        {
          if (numContinuousNonResponses == 0)
          {
            Console.WriteLine();
            Console.Write("NotFound ");
          }
          numContinuousNonResponses++;
        }
        else
        {
          if (numContinuousNonResponses != 0)
          {
            Console.WriteLine();
            Console.Write("Found ");
          }
          numContinuousNonResponses = 0;
        }
        Console.Write(".");
      }
      stopWatch.Stop();
      Console.WriteLine();
      if (stopWatch.ElapsedMilliseconds >= timeOutMs)
      {
        instrumentDissapear = false;
        Console.WriteLine("WaitForInstrumentDissapear: Instrument {0} never disappeared after waiting {1} ms",
          ssid, stopWatch.ElapsedMilliseconds);
      }
      else
      {
        Console.WriteLine("WaitForInstrumentDissapear: Instrument {0} not found after waiting {1} ms",
          ssid, stopWatch.ElapsedMilliseconds);
        instrumentDissapear = true;
      }
      DisableInstrumentSearch();
      return instrumentDissapear;
    }

    /// <summary>
    /// Returns true when a Discover event from remoteIp:remotePort arrives before timeOutMs. Events
    /// from other endpoints are popped and discarded.
    /// </summary>
    public bool WaitForInstrumentDiscover(IPAddress remoteIp, int remotePort, int timeOutMs)
    {
      bool returnValue = false;
      EnableInstrumentSearch();
      _instrumentFinder.Search();
      // Clears any Abort left set by an earlier call's timer; otherwise the wait below would end
      // at once. The timer then fires once after timeOutMs, because its period is
      // Timeout.Infinite, and OnTimeOut sets Abort.
      _instrumentFinderDiscoverQueue.Abort.Reset();

      // start timeout timer
      using (Timer timer = new Timer(OnTimeOut, _instrumentFinderDiscoverQueue.Abort, timeOutMs, Timeout.Infinite))
      {
        Stopwatch stopWatch = new Stopwatch();
        stopWatch.Start ();
        // Abort sits at index 0 because WaitAny reports the lowest signalled index, so a timeout
        // wins over pending data.
        WaitHandle[] waitHandles = new WaitHandle[] { _instrumentFinderDiscoverQueue.Abort, _instrumentFinderDiscoverQueue.DataAvalible };
        while (true)
        {
          int waitHandleIndex = WaitHandle.WaitAny(waitHandles, Timeout.Infinite);
          if (waitHandleIndex == WaitHandle.WaitTimeout)
          {
            break;
          }
          if (waitHandleIndex == 0)
          {
            Console.WriteLine("WaitForInstrumentDiscover: Wait aborted");
            break;
          }
          if (waitHandleIndex == 1)
          {
            // DataAvalible is reset under the queue lock when Pop empties the queue, so seeing it
            // set with an empty queue means the queue was cleared in between.
            if (_instrumentFinderDiscoverQueue.IsEmpty)
            {
              Console.WriteLine("WaitForInstrumentDiscover: Queue empty (aborted)");
              break;
            }
            // One event is taken per wake-up. Because DataAvalible stays set while entries remain,
            // the loop keeps waking until the queue is drained.
            DiscoverArgs theEvent = _instrumentFinderDiscoverQueue.Pop();
            if (theEvent != null)
            {
              if (theEvent.RemoteEP.Address.Equals(remoteIp) && (theEvent.RemoteEP.Port == remotePort))
              {
                // Elapsed time is shown in whole seconds by integer division, for example 2500 ms
                // prints as 2.
                Console.WriteLine(string.Format("WaitForInstrumentDiscover: Found instrument {0} : {1} after {2}s",
                  theEvent.Name, theEvent.RemoteEP, stopWatch.ElapsedMilliseconds / 1000));
                returnValue = true;
                break;
              }
            }
          }
        }
      }
      DisableInstrumentSearch();
      return returnValue;
    }

    /// <summary>
    /// Like WaitForInstrumentDiscover, but it matches on a Wi-Fi source interface and a name
    /// containing ssid. It also returns the matching instrument's endpoint.
    /// </summary>
    public bool WaitForInstrumentDiscoverWiFi(string ssid, int timeOutMs, out IPEndPoint endPoint)
    {
      bool returnValue = false;
      // Holds address 0, port 0 unless a matching event is found, so callers must check the return
      // value before using endPoint.
      endPoint = new IPEndPoint(0, 0);
      EnableInstrumentSearch();
      _instrumentFinder.Search();
      _instrumentFinderDiscoverQueue.Abort.Reset();

      // start timeout timer
      using (Timer timer = new Timer(OnTimeOut, _instrumentFinderDiscoverQueue.Abort, timeOutMs, Timeout.Infinite))
      {
        WaitHandle[] waitHandles = { _instrumentFinderDiscoverQueue.Abort, _instrumentFinderDiscoverQueue.DataAvalible };
        while (true)
        {
          int waitHandleIndex = WaitHandle.WaitAny(waitHandles, Timeout.Infinite);
          if (waitHandleIndex == WaitHandle.WaitTimeout)
          {
            break;
          }
          if (waitHandleIndex == 0)
          {
            Console.WriteLine("WaitForInstrumentDiscover: Wait aborted");
            break;
          }
          if (waitHandleIndex == 1)
          {
            if (_instrumentFinderDiscoverQueue.IsEmpty)
            {
              Console.WriteLine("WaitForInstrumentDiscover: Queue empty (aborted)");
              break;
            }
            DiscoverArgs theEvent = _instrumentFinderDiscoverQueue.Pop();
            if (theEvent.SourceIf.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 && theEvent.Name.Contains(ssid))
            {
              Console.WriteLine(string.Format("WaitForInstrumentDiscover: Found instrument {0} : {1}",
                theEvent.Name, theEvent.RemoteEP));
              endPoint = theEvent.RemoteEP;
              returnValue = true;
              break;
            }
          }
        }
      }
      DisableInstrumentSearch();
      return returnValue;
    }
    #endregion // Public functions

    #region Private functions

    // Timeouts abort on-going searching
    private void OnTimeOut(object timeOutState)
    {
      // Runs on a timer thread. Only an EventWaitHandle state is signalled; any other state is
      // ignored.
      var abortEvent = timeOutState as EventWaitHandle;
      if (abortEvent != null)
      {
        Console.WriteLine("TimeOut, Signal Abort");
        abortEvent.Set();
      }
    }

    /// <summary>
    /// Discover handler; pushing sets DataAvalible, which wakes whichever wait loop is running.
    /// </summary>
    private void OnInstrumentConnect(object sender, DiscoverArgs e)
    {
      _instrumentFinderDiscoverQueue.Push(e);
    }
    private void ClearQueue()
    {
      _instrumentFinderDiscoverQueue.Clear();
    }

    #endregion // Private functions

    #region EnableRequestDiscoverSearch
    /// <summary>
    /// Clearing first drops events left over from a previous wait. The finder is built and
    /// subscribed only when none exists, so a second call does not add a second handler.
    /// </summary>
    private void EnableInstrumentSearch()
    {
      ClearQueue();
      if (_instrumentFinder == null)
      {
        _instrumentFinder = new InstrumentFinder();
        _instrumentFinder.Discover += OnInstrumentConnect;
        // Both search targets are registered on every new finder, so discovery replies for either
        // device type reach the queue.
        _instrumentFinder.AddSearch("urn:brimeto-com:device:maintain");
        _instrumentFinder.AddSearch("urn:brimeto-com:device:survey");
      }
    }
    #endregion // EnableRequestDiscoverSearch
    #region DisableRequestDiscoverSearch

    /// <summary>
    /// Unsubscribing before Close keeps late replies out of the queue. Nulling the field makes the
    /// next Enable build a new finder.
    /// </summary>
    private void DisableInstrumentSearch()
    {
      if (_instrumentFinder != null)
      {
        _instrumentFinder.Discover -= OnInstrumentConnect;
        _instrumentFinder.Close();
        _instrumentFinder = null;
      }
    }
    #endregion // DisableRequestDiscoverSearch

    #region InstrumentFinderDiscoverQueue class
    /// <summary>
    /// A locked FIFO of discovery events plus two manual-reset events. DataAvalible mirrors "queue
    /// not empty", and Abort is set only from outside through the timer.
    /// </summary>
    private class InstrumentFinderDiscoverQueue
    {
      public ManualResetEvent DataAvalible { get; private set; }
      public ManualResetEvent Abort { get; private set; }
      private readonly Queue<DiscoverArgs> _queue = new Queue<DiscoverArgs>();
      public InstrumentFinderDiscoverQueue()
      {
        DataAvalible = new ManualResetEvent(false);
        Abort = new ManualResetEvent(false);
      }

      public bool IsEmpty
      {
        get
        {
          bool returnValue = false;
          // Every member locks the same _queue object, so the Discover callback thread and the
          // waiting thread never touch the queue at the same time.
          Monitor.Enter(_queue);
          try
          {
            returnValue = (_queue.Count == 0);
          }
          finally
          {
            Monitor.Exit(_queue);
          }
          return returnValue;
        }
      }

      public void Clear()
      {
        Monitor.Enter(_queue);
        try
        {
          _queue.Clear();
          DataAvalible.Reset();
        }
        finally
        {
          Monitor.Exit(_queue);
        }
      }

      public void Push(DiscoverArgs theEvent)
      {
        Monitor.Enter(_queue);
        try
        {
          _queue.Enqueue(theEvent);
          // The event is set under the same lock as the enqueue, so a waiter woken by it always
          // finds the entry unless Clear or Pop ran first.
          DataAvalible.Set();
        }
        finally
        {
          Monitor.Exit(_queue);
        }
      }

      public DiscoverArgs Pop()
      {
        DiscoverArgs returnValue = null;
        Monitor.Enter(_queue);
        try
        {
          if (_queue.Count == 0)
          {
            return null;
          }
          returnValue = _queue.Dequeue();
          // DataAvalible is reset only when the last entry leaves, and an empty queue yields null
          // instead of throwing.
          if (_queue.Count == 0)
          {
            DataAvalible.Reset();
          }
        }
        finally
        {
          Monitor.Exit(_queue);
        }
        return returnValue;
      }
    }
    #endregion
  }
}
