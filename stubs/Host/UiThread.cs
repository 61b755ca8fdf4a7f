// Part of the stand-in for the phone platform: the one UI thread. It runs queued work in order,
// and Device.StartTimer callbacks when they fall due on its clock; await continues on it. Its
// culture is the invariant one, whatever the machine's.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Host
{
    public static class UiThread
    {
        static readonly object gate = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static TimeSpan skipped;
        static Thread thread;
        static bool busy;

        /// <summary>
        /// Runs after each piece of work.
        /// </summary>
        public static event Action WorkDone;

        /// <summary>
        /// The clock the timers run on: real time, plus the time skipped by Advance.
        /// </summary>
        public static TimeSpan Now
        {
            get
            {
                lock (gate)
                {
                    return clock.Elapsed + skipped;
                }
            }
        }

        public static bool IsCurrent => Thread.CurrentThread == thread;

        public static void Post(Action action)
        {
            lock (gate)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(gate);
            }
        }

        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (gate)
            {
                timers.Add(new Timer { Due = clock.Elapsed + skipped + interval, Interval = interval, Callback = callback });
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>
        /// Drops the timers and the queued work.
        /// </summary>
        public static void Clear()
        {
            lock (gate)
            {
                timers.Clear();
                queue.Clear();
            }
        }

        /// <summary>
        /// Runs the loop on the calling thread; it does not return.
        /// </summary>
        public static void Run()
        {
            thread = Thread.CurrentThread;
            thread.CurrentCulture = thread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());

            while (true)
            {
                Action work = Next();
                try
                {
                    work();
                    WorkDone?.Invoke();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
                lock (gate)
                {
                    busy = false;
                    Monitor.PulseAll(gate);
                }
            }
        }

        /// <summary>
        /// Starts the loop on a thread of its own, once.
        /// </summary>
        public static void Start()
        {
            lock (gate)
            {
                if (thread != null)
                {
                    return;
                }
                thread = new Thread(Run) { IsBackground = true, Name = "UI" };
            }
            thread.Start();
        }

        /// <summary>
        /// Runs the function on the UI thread and waits for its result.
        /// </summary>
        public static T Invoke<T>(Func<T> function)
        {
            if (IsCurrent)
            {
                return function();
            }

            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = function();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }

            if (error != null)
            {
                throw new AggregateException(error);
            }
            return result;
        }

        public static void Invoke(Action action)
        {
            Invoke(() =>
            {
                action();
                return true;
            });
        }

        /// <summary>
        /// Waits until no work is queued or running; on the UI thread itself, returns at once.
        /// </summary>
        public static void WaitIdle()
        {
            if (IsCurrent)
            {
                return;
            }

            lock (gate)
            {
                while (busy || queue.Count > 0 || DueTimer() != null)
                {
                    Monitor.Wait(gate, 50);
                }
            }
        }

        /// <summary>
        /// Moves the timers' clock forward, running each timer that falls due on the way in
        /// order, then waits until the work is done.
        /// </summary>
        public static void Advance(TimeSpan time)
        {
            TimeSpan end = Now + time;
            while (true)
            {
                WaitIdle();
                lock (gate)
                {
                    var next = timers.OrderBy(timer => timer.Due).FirstOrDefault();
                    TimeSpan now = clock.Elapsed + skipped;
                    if (next == null || next.Due > end)
                    {
                        skipped += end - now > TimeSpan.Zero ? end - now : TimeSpan.Zero;
                        break;
                    }
                    if (next.Due > now)
                    {
                        skipped += next.Due - now;
                    }
                    Monitor.PulseAll(gate);
                }
            }
            WaitIdle();
        }

        static Timer DueTimer()
        {
            TimeSpan now = clock.Elapsed + skipped;
            return timers.Where(timer => timer.Due <= now).OrderBy(timer => timer.Due).FirstOrDefault();
        }

        static Action Next()
        {
            lock (gate)
            {
                while (true)
                {
                    if (queue.Count > 0)
                    {
                        busy = true;
                        return queue.Dequeue();
                    }

                    var timer = DueTimer();
                    if (timer != null)
                    {
                        busy = true;
                        timer.Due += timer.Interval;
                        return () =>
                        {
                            if (!timer.Callback())
                            {
                                lock (gate)
                                {
                                    timers.Remove(timer);
                                }
                            }
                        };
                    }

                    var wait = timers.Count == 0 ? TimeSpan.FromMilliseconds(100) : timers.Min(t => t.Due) - (clock.Elapsed + skipped);
                    Monitor.Wait(gate, wait < TimeSpan.FromMilliseconds(1) ? TimeSpan.FromMilliseconds(1) : wait > TimeSpan.FromMilliseconds(100) ? TimeSpan.FromMilliseconds(100) : wait);
                }
            }
        }

        class Timer
        {
            public TimeSpan Due;
            public TimeSpan Interval;
            public Func<bool> Callback;
        }

        class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                UiThread.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                Invoke(() => d(state));
            }
        }
    }
}
