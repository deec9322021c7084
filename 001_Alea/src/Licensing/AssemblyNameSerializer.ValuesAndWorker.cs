/*
 * Exposes a licensing object's settings as properties backed by bits in a shared Flags value, plus
 * an Options bit and a minutes interval, and runs a background loop that re-checks an online
 * license. Setters throw until Initialized is true, while getters call Validate first. The worker
 * loop waits on stopSignal between checks and reports state through StatusChanged; StopWorker sets
 * that signal and joins the thread. Key/value entries live in the Status2 store and are saved
 * after each change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Licensing
{    
    internal partial class AssemblyNameSerializer
    {
        [ComVisible(false)]
        public bool Hidden
        {
            get
            { 
                Validate();
                return (this.Flags & MemoryAttributes.Attribute268435456) != 0;
            }
            set
            {
                if (!Initialized) throw new InvalidOperationException(StringPool.ReadString(128443));
                if (!value)
                    this.Flags &= ~MemoryAttributes.Attribute268435456;
                else
                    this.Flags |= MemoryAttributes.Attribute268435456;
            }
        }

        public string Endpoint
        {
            get
            {
                Validate();
                return Address;
            }
            set
            {
                if (!Initialized) throw new InvalidOperationException(StringPool.ReadString(128443));
                Address = value;
                // Null and empty addresses both clear the flag, so HasEndpoint is true only while
                // a non-empty address is stored.
                if (Address != null && Address.Length > 0)
                    this.Flags |= MemoryAttributes.Attribute4194304;
                else
                    this.Flags &= ~MemoryAttributes.Attribute4194304;
            }
        }

        public bool HasEndpoint
        {
            get
            {
                Validate();
                return (this.Flags & MemoryAttributes.Attribute4194304) != 0;
            }
        }

        public bool AllowSharing
        {
            get
            {
                Validate();
                return (this.Flags & MemoryAttributes.Attribute16777216) != 0;
            }
            set
            {
                if (!Initialized) throw new InvalidOperationException(StringPool.ReadString(128443));
                if (value)
                    this.Flags |= MemoryAttributes.Attribute16777216;
                else
                    this.Flags &= ~MemoryAttributes.Attribute16777216;
            }
        }

        public bool Compressed
        {
            get
            {
                Validate();
                return (this.Flags & MemoryAttributes.Attribute33554432) != 0;
            }
            set
            {
                if (!Initialized) throw new InvalidOperationException(StringPool.ReadString(128443));
                if (value)
                    this.Flags |= MemoryAttributes.Attribute33554432;
                else
                    this.Flags &= ~MemoryAttributes.Attribute33554432;
            }
        }

        public bool Scheduled
        {
            get
            {
                Validate();
                // The Interval setter sets this bit whenever the stored interval is non-zero and
                // clears it for zero.
                return (this.Flags & MemoryAttributes.Attribute536870912) != 0;
            }
        }

        private void StopWorker()
        {
            // Set must come before Join: the loop only exits when WaitOne sees the signal, so
            // joining first would block while the worker kept looping.
            if (stopSignal != null)
            {
                // Signal the thread to stop.
                stopSignal.Set();
                // Wait for the thread to stop.
                workerThread.Join();
                // Clean up.
                stopSignal = null;
                // Nulling both fields lets a later call return at once, since the null check at
                // the top is the only guard.
                workerThread = null;
            }
        }

        public int Interval
        {
            get
            {
                Validate();
                return IntervalMinutes;
            }
            set
            {
                if (!Initialized) 
                    throw new InvalidOperationException(StringPool.ReadString(128443));
                if (value <= 0 && value > 35790)
                    throw new ArgumentOutOfRangeException(StringPool.ReadString(132928),
                                                          StringPool.ReadString(132939));
                IntervalMinutes = value;
                // The flag follows the stored value, so Scheduled reports false exactly when the
                // interval is zero.
                if (IntervalMinutes == 0)
                    this.Flags &= ~MemoryAttributes.Attribute536870912;
                else
                    this.Flags |= MemoryAttributes.Attribute536870912;
            }
        }

        private void RunWorker()
        {
            StateChangeEventArgs args = new StateChangeEventArgs();

            int timerInterval = 0, timerDuration = 0;

            // Converts minutes to milliseconds; for example 5 minutes gives 5 * 1000 * 60 =
            // 300000.
            timerInterval = IntervalMinutes * 1000;
            timerInterval = timerInterval * 60;

            Random random = new Random(DateTime.Now.Millisecond);
            // One tenth of the period sets the jitter range; with 300000 ms it is 30000.
            int negStdVar = timerInterval / 10;            

            args.createdAt = DateTime.Now;
            args.changedAt = DateTime.Now;
            
            LinkMode serviceStatus = lastState;            
            while (true)
            {
                try
                {
                    // Random.Next excludes its upper bound, so each wait is shortened by 0 to
                    // negStdVar - 1 ms: 270001 to 300000 ms in the 5-minute example.
                    timerDuration = timerInterval + random.Next(-negStdVar, (int)0);
                    // A true return means stopSignal was set during the wait, which is the only
                    // way the loop ends.
                    if (stopSignal.WaitOne(timerDuration, false))                        
                        break;
                    
                    // A failed check is turned into an exception so it takes the same path as any
                    // other error thrown by the check.
                    if (!CheckOnlineLicense())
                        throw new Exception(StringPool.ReadString(133058));

                    args.error = null;
                    args.newState = LinkMode.Explicit;
                    args.changedAt = DateTime.Now;
                }
                catch (Exception e)
                {   
                    // On failure the error is kept and the state falls to Default; createdAt, not
                    // changedAt, takes the time here.
                    args.error = e;
                    args.newState = LinkMode.Default;
                    args.createdAt = DateTime.Now;
                } 
                try
                {
                    // A success is reported only when the state changes, while every failed round
                    // is reported, even if the previous one also failed.
                    if (serviceStatus != args.newState ||
                        args.newState == LinkMode.Default)
                    { 
                        // serviceStatus starts from lastState, so the first successful round is
                        // raised only if it differs from that state.
                        serviceStatus = args.newState;
                        RaiseStatusChanged(args);
                    }
                }
                catch 
                { //just to try to send things, but we don't care if it's sent or not.
                }
            }            
        }

        public bool Running
        {
            get
            {
                Validate();
                return (this.Options & StreamKind.Blocking) != 0;
            }
            set
            {
                if (!Initialized) throw new InvalidOperationException(StringPool.ReadString(128443));
                if (value)
                    Options |= StreamKind.Blocking;
                else
                    Options &= ~(StreamKind.Blocking);
            }
        }

        public void SetValue(string key, string value)
        {
            // Status2 is read before the key check, so it is read even when the call then throws.
            StatusReporter extendedProps = Status2;
            if (key == null) throw new ArgumentNullException(StringPool.ReadString(132921));
            extendedProps.Entries[key] = value;
            // Each change is saved at once rather than batched.
            extendedProps.Save();
        }

        public bool TryGetValue(string key, out string value)
        {
            StatusReporter extendedProps = Status2;

            if (key == null) throw new ArgumentNullException(StringPool.ReadString(132921));
            value = null;
            if (extendedProps.Entries.ContainsKey(key))
            {
                // A stored value that is not a string gives null, yet the method still returns
                // true because the key exists.
                value = extendedProps.Entries[key] as string;
                return true;
            }
            return false;
        }

        public void RemoveValue(string key)
        {
            StatusReporter extendedProps = Status2;

            if (key == null) throw new ArgumentNullException(StringPool.ReadString(132921));
            extendedProps.Entries.Remove( key );
            extendedProps.Save();
        }

        public void ClearValues()
        { 
            StatusReporter extendedProps = Status2;
            extendedProps.Entries.Clear();
            extendedProps.Save();
        }

        public event NotifyEventHandler StatusChanged
        {
            // Synchronized accessors lock on this instance, so concurrent adds and removes do not
            // lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { statusChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { statusChanged -= value; }
        }

        internal void RaiseStatusChanged(StateChangeEventArgs e)
        {                        
            if (statusChanged != null)
                statusChanged(this, e);            
        }

        internal void RaiseStopped()
        {
            if (changedHandler != null)
                changedHandler(this, EventArgs.Empty);
        }                       

        void StopPolling(bool wait)
        {
            if (pollSignal != null)
            {                
                pollSignal.Set();
                // Without wait the signal is still set and closed and the fields cleared, but the
                // poll thread may still be running.
                if (wait)
                    pollThread.Join();
                // Close releases the signal's handle; the field is nulled so no later call touches
                // the closed handle.
                pollSignal.Close();
                pollSignal = null;
                pollThread = null;
            }            
        }
    }
}
