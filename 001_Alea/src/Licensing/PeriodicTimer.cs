/*
 * Wraps a System.Threading.Timer that raises the given EventHandler after dueTime milliseconds and
 * then every period milliseconds, on thread-pool threads. Stop or Dispose releases the timer.
 */
using System;
using System.Security;
using System.Threading;

namespace Licensing
{
    [SuppressUnmanagedCodeSecurity]
    internal class PeriodicTimer : IDisposable
    {
        private TimerCallback m_timerCallbackInstance;
        private EventHandler OnIntervalExpire;
        internal DateTime StartedAt;
        private Timer m_timer;


        internal PeriodicTimer(uint dueTime, uint period, EventHandler intervalExpireHandler)
        {
            OnIntervalExpire += intervalExpireHandler;
            m_timerCallbackInstance = InternalTimerCallbackRoutine;
            m_timer = new Timer(m_timerCallbackInstance, null, dueTime, period);
            // Records the local time just after the timer is created.
            StartedAt = DateTime.Now;
        }

        private void InternalTimerCallbackRoutine(object stateObject)
        {
            if (OnIntervalExpire != null)
                OnIntervalExpire(this, EventArgs.Empty);
        }
        void IDisposable.Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Clearing the field makes every call after the first do nothing.
        /// </summary>
        internal void Stop()
        {
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
        }

    }
}
