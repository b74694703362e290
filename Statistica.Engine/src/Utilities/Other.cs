using System;
using System.Diagnostics;
using System.Threading;

namespace Statistica.Utilities
{
    /// <summary>
    /// One time budget shared across several steps, measured by a stopwatch that can be paused.
    /// </summary>
    public class MultistepTimeout
    {
        long _timeoutMillis;
        Stopwatch _sw = new Stopwatch();
        public MultistepTimeout(int timeoutMillis, bool start = true)
        {
            _timeoutMillis = timeoutMillis;
            // A negative timeout means no practical limit: Int32.MaxValue ms is about 24.8 days.
            if (_timeoutMillis < 0)
                _timeoutMillis = Int32.MaxValue;
            if (start)
                _sw.Start();
        }
        public void Start()
        {
            _sw.Start();
        }
        public void Stop()
        {
            _sw.Stop();
        }
        /// <summary>
        /// This also stops the clock, so Start must be called again.
        /// </summary>
        public void Reset()
        {
            _sw.Reset();
        }
        public int RemainingMillis
        {
            get
            {
                long remaining = _timeoutMillis - _sw.ElapsedMilliseconds;
                // The value is never negative, and the cast is in range because the budget never
                // exceeds Int32.MaxValue.
                if (remaining < 0)
                    return 0;
                else
                    return (int)remaining;
            }
        }
    }
    
    
    /// <summary>
    /// For use in a using block. Dispose releases the lock only if it was taken, and it must run on
    /// the thread that took it.
    /// </summary>
    public class TryLock : IDisposable
    {
        public bool HasLock { get; private set; }
        object locked;
        public TryLock(object obj, int timeout_millis)
        {
            var has_lock = Monitor.TryEnter(obj, timeout_millis);
            if( has_lock )
            {
                HasLock = true;
                locked = obj;
            }
        }
        public void Dispose()
        {
            if (HasLock)
            {
                Monitor.Exit(locked);
                locked = null;                
                HasLock = false;
            }
        }
    }

    /// <summary>
    /// For use in a using block around a SemaphoreSlim. Dispose releases the semaphore only if this
    /// object still holds it; Detach hands the held semaphore on to another owner.
    /// </summary>
    public class SemaphoreSlimLock : IDisposable
    {
        public bool HasLock { get; private set; }
        SemaphoreSlim locked;
        public SemaphoreSlimLock(SemaphoreSlim semaphore, int timeout_millis)
        {
            if (semaphore.Wait(timeout_millis))
            {
                HasLock = true;
                locked = semaphore;
            }
        }
        /// <summary>
        /// Takes over a semaphore that is already held, such as one returned by Detach.
        /// </summary>
        public SemaphoreSlimLock(SemaphoreSlim semaphore, bool hasLock)
        {
            if (hasLock && semaphore != null)
            {
                HasLock = true;
                locked = semaphore;
            }
        }
        /// <summary>
        /// Gives up ownership without releasing; returns the held semaphore, or null if none is held.
        /// </summary>
        public SemaphoreSlim Detach()
        {
            var ret = locked;
            locked = null;
            HasLock = false;
            return ret;
        }
        public void Dispose()
        {
            if (HasLock)
            {
                locked.Release();
                locked = null;
                HasLock = false;
            }
        }
    }
}
