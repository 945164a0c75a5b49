/*
 * Keeps, for each key of type T, a list of callbacks that take a U, and runs that list on a
 * thread-pool task when the key is notified. Subscribe creates the list and a one-slot semaphore
 * together for a new key. Unsubscribe drops both once the list is empty. Notify holds the key's
 * semaphore while it runs the callbacks, so each key runs one batch at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Melvovex.Control
{
  public class Notificator<T, U> where T : IConvertible
  {
    private static int _ids = 1;
    public string Id { get; private set; }
    private readonly Dictionary<T, List<Action<U>>> _notifies = new Dictionary<T, List<Action<U>>>();
    private readonly Dictionary<T, SemaphoreSlim> _semaphores = new Dictionary<T, SemaphoreSlim>();

    private Notificator() 
    {
      // Ids come from a counter shared by all instances of the same generic type, so they read
      // "#1", "#2", and so on.
      Id = string.Format("#{0}", _ids);
      _ids++;
      Logger.Trace("Notificator(" + Id + ") was created.");
    }

    public static Notificator<T, U> Create()
    {
      return new Notificator<T, U>();
    }

    public Boolean Subscribe(T val, Action<U> action)
    {
      try
      {
        if (!_notifies.ContainsKey(val))
        {
          _notifies.Add(val, new List<Action<U>>());
          _semaphores.Add(val, new SemaphoreSlim(1, 1));
        }
        // Adding the same delegate twice keeps a single entry, and the call still returns true.
        if (!_notifies[val].Contains(action))
          _notifies[val].Add(action);
        return true;
      }
      catch
      {
        return false;
      }
    }

    public Boolean Unsubscribe(T val, Action<U> action)
    {
      try
      {
        if (_notifies.ContainsKey(val) && _notifies[val].Contains(action))
          _notifies[val].Remove(action);
        // If the key was never subscribed, this indexer throws, and the catch below turns that
        // into a false result.
        if (_notifies[val].Count == 0)
        {
          _notifies.Remove(val);
          _semaphores.Remove(val);
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public async void Notify(T val, U parameter) 
    {
      if (_notifies.ContainsKey(val))
      {
        await Task.Run(async () =>
        {
          SemaphoreSlim semaphore = _semaphores[val];
          // If the semaphore is not free within 10 ms, for example because an earlier Notify for
          // the same key is still running, this notification is skipped.
          if (await semaphore.WaitAsync(10))
          {
            try
            {
              _notifies[val].ForEach(x => { if (x != null) x(parameter); });
            }
            catch (Exception e)
            {
              Logger.Error(e, "Failed to notify.");
            }
            finally
            {
              semaphore.Release();
            }
          }
        });
      }
    }
  }
}
