using System;
using System.ComponentModel;
using System.Threading;


namespace FenroNor.PlantToolsCommon
{
  /// <summary>
  /// A class that provides a timer that will fire the Elapsed event in the currently sync context, and this event
  /// handling function won't get called by thread callback.  This is useful to create a timer to run within a windows form
  /// main application thread.
  /// </summary>
  public class SyncTimer
  {
    /// <summary>
    /// Creates the instance of SyncTimer
    /// </summary>
    public SyncTimer()
    {
      // Created with no due time, so nothing fires until Start.
      m_timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.OnTimerCallback));
    }


    private AsyncOperation m_asynOp;
    private System.Threading.Timer m_timer;
    private bool m_started;
    private object m_janitor = new object();

    /// <summary>
    /// Occurs when the timer elapses, raised in the synchronization context in which the timer was started
    /// </summary>
    public event EventHandler Elapsed;


    /// <summary>
    /// Starts the timer after the given delay
    /// </summary>
    public void Start(int delay)
    {
      lock (m_janitor)
      {
        // A second Start while running is ignored; the first delay stands.
        if (m_started)
        {
          return;
        }
        m_started = true;
      }

      // Captures the synchronization context of the calling thread. Start must run on the UI
      // thread for Elapsed to be raised there.
      m_asynOp = AsyncOperationManager.CreateOperation(new object());
      // Fires once only; there is no period.
      m_timer.Change(delay, Timeout.Infinite);

    }

    /// <summary>
    /// stops the timer
    /// </summary>
    public void Stop()
    {
      m_timer.Change(Timeout.Infinite, Timeout.Infinite);
      lock (m_janitor)
      {
        m_started = false;
      }
    }

    private void OnTimerCallback(Object sender)
    {
      AsyncOperation op;
      lock (m_janitor)
      {
        // Clearing the flag before posting lets an Elapsed handler call Start again.
        m_started = false;
        op = m_asynOp;
        m_asynOp = null;
      }

      try
      {
        // The operation can complete only once, so it is dropped before posting.
        op.PostOperationCompleted(new System.Threading.SendOrPostCallback(this.NotifyElapsedEvent), null);
      }
      catch
      {
        // This will thow an exception if the thread is no longer in context
        // dont worry about it it means that the GUI form was closed anyway.
      }

    }
    private void NotifyElapsedEvent(object o)
    {
      if (Elapsed != null)
      {
        Elapsed(this, EventArgs.Empty);
      }
    }
  }
}
