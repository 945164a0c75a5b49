/*
 * Wraps an action that takes a string as a queue entry. QueueItem adds an IsWait flag that
 * defaults to false, and in both types only code inside this assembly can assign Id.
 */
using System;

namespace Melvovex.Control
{
  public class QueueItem
  {
    public Boolean IsWait { get; private set; }
    public Action<String> Action { get; private set; }
    public String Id { get; internal set; }
    public QueueItem(Action<String> action)
      : this(action, false)
    {
    }
    public QueueItem(Action<String> action, Boolean isWait)
    {
      Action = action;
      IsWait = isWait;
    }
  }

  public class CancelQueueItem
  {
    public Action<String> Action { get; private set; }
    public String Id { get; internal set; }
    public CancelQueueItem(Action<String> action)
    {
      Action = action;
    }
  }
}
