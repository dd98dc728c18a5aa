// Stand-in for Android.OS.Looper (Mono.Android): a thread that runs the work posted to it, one item at a time, in order.
// The main looper is the app's UI thread; work that throws there raises AndroidEnvironment.UnhandledExceptionRaiser.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly List<Looper> all = new List<Looper>();
        private static Looper mainLooper;

        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly System.Threading.Thread thread;
        private bool busy;
        private bool quitting;
        private bool quit;

        internal Looper(string name, bool main)
        {
            thread = new System.Threading.Thread(() => Loop(main)) { Name = name, IsBackground = true };
            lock (all)
            {
                all.Add(this);
            }
            thread.Start();
        }

        /// <summary>
        /// This stub creates the main looper on first use as a new background thread named "main",
        /// not the process's main thread as on Android. Only posted work ever runs on it.
        /// </summary>
        public static Looper MainLooper
        {
            get
            {
                lock (all)
                {
                    if (mainLooper == null)
                    {
                        mainLooper = new Looper("main", true);
                    }
                    return mainLooper;
                }
            }
        }

        internal bool IsCurrentThread
        {
            get { return System.Threading.Thread.CurrentThread == thread; }
        }

        /// <summary>True when nothing is queued or running (or the looper has quit).</summary>
        internal bool IsIdle
        {
            get
            {
                lock (queue)
                {
                    return quit || (queue.Count == 0 && !busy);
                }
            }
        }

        internal static Looper[] All
        {
            get
            {
                lock (all)
                {
                    return all.ToArray();
                }
            }
        }

        internal bool Post(Action action)
        {
            lock (queue)
            {
                if (quitting)
                {
                    return false;
                }
                queue.Enqueue(action);
                Monitor.PulseAll(queue);
                return true;
            }
        }

        /// <summary>Stops after the work already queued.</summary>
        internal void QuitSafely()
        {
            lock (queue)
            {
                quitting = true;
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>Drops the queued work (the process died).</summary>
        internal void Clear()
        {
            lock (queue)
            {
                queue.Clear();
            }
        }

        private void Loop(bool main)
        {
            if (main)
            {
                SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            }
            while (true)
            {
                Action action;
                lock (queue)
                {
                    while (queue.Count == 0 && !quitting)
                    {
                        Monitor.Wait(queue);
                    }
                    if (queue.Count == 0)
                    {
                        quit = true;
                        break;
                    }
                    action = queue.Dequeue();
                    busy = true;
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // Here a throwing item goes to StandIn.Device.Uncaught, where on Android the
                    // exception leaves Looper.loop and ends the thread.
                    StandIn.Device.Uncaught(e);
                }
                finally
                {
                    lock (queue)
                    {
                        busy = false;
                    }
                }
            }
            lock (all)
            {
                all.Remove(this);
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper looper;

            public LooperSynchronizationContext(Looper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                looper.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    looper.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
