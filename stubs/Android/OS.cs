// Stand-in for Android.OS: Bundle, Handler, Looper and the main (UI) thread. The main thread is one dispatcher thread
// with a SynchronizationContext, so RunOnUiThread, Handler posts and await continuations all run there; it
// counts running async-void methods so that the device stand-in can tell when the app is idle.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject
    {
    }

    [Register("android/os/Bundle")]
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public bool ContainsKey(string key) => Values.ContainsKey(key);

        public void PutString(string key, string value) => Values[key] = value;

        public string GetString(string key) => GetString(key, null);

        public string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public void PutBoolean(string key, bool value) => Values[key] = value;

        public bool GetBoolean(string key) => GetBoolean(key, false);

        public bool GetBoolean(string key, bool defaultValue) => Values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;

        public long GetLong(string key, long defaultValue) => Values.TryGetValue(key, out var v) && v is long l ? l : defaultValue;
    }

    [Register("android/os/Handler")]
    public class Handler : Java.Lang.Object
    {
        /// <summary>
        /// Posts from this handler go to the main thread even when it is made on another thread;
        /// Android's no-argument Handler uses the calling thread's looper and throws on a thread
        /// that has none.
        /// </summary>
        public Handler()
        {
        }

        /// <summary>The only looper is the main thread's, so a handler always posts there.</summary>
        public Handler(Looper looper)
        {
        }

        public bool Post(Action action)
        {
            MainThread.Post(action);
            // Always true here; Android returns false when the message could not be queued, as
            // when the looper is quitting.
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            MainThread.PostDelayed(action, delayMillis);
            return true;
        }
    }

    /// <summary>The main thread's message loop; other threads have none.</summary>
    [Register("android/os/Looper")]
    public sealed class Looper : Java.Lang.Object
    {
        private Looper()
        {
        }

        public static Looper MainLooper { get; } = new Looper();

        public static Looper MyLooper() => MainThread.IsCurrent ? MainLooper : null;
    }

    /// <summary>The app's main thread: queued work, delayed work, and the count of running async-void methods.</summary>
    internal static class MainThread
    {
        private static readonly object Gate = new object();
        private static readonly Queue<Action> Queue = new Queue<Action>();
        private static readonly List<(DateTime Due, Action Action)> Delayed = new List<(DateTime, Action)>();
        private static readonly List<System.Exception> Errors = new List<System.Exception>();
        private static Thread _thread;
        private static bool _running;
        private static int _operations;

        public static SynchronizationContext Context { get; } = new MainSynchronizationContext();

        public static bool IsCurrent => Thread.CurrentThread == _thread;

        /// <summary>True while work is queued or running, or an async-void method has not finished.</summary>
        public static bool IsBusy
        {
            get
            {
                lock (Gate)
                {
                    return _running || Queue.Count > 0 || Volatile.Read(ref _operations) > 0 || HasDueWork();
                }
            }
        }

        public static void Start()
        {
            lock (Gate)
            {
                if (_thread != null)
                {
                    return;
                }
                _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
                _thread.Start();
            }
        }

        public static void Post(Action action)
        {
            Start();
            lock (Gate)
            {
                Queue.Enqueue(action);
                Monitor.PulseAll(Gate);
            }
        }

        public static void PostDelayed(Action action, long delayMillis)
        {
            Start();
            lock (Gate)
            {
                Delayed.Add((DateTime.UtcNow.AddMilliseconds(Math.Max(0, delayMillis)), action));
                Monitor.PulseAll(Gate);
            }
        }

        /// <summary>Runs the function on the main thread and returns its result; its exception is rethrown here.</summary>
        public static T Invoke<T>(Func<T> function)
        {
            if (IsCurrent)
            {
                return function();
            }
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(() =>
            {
                try
                {
                    done.SetResult(function());
                }
                catch (System.Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        public static void Invoke(Action action) => Invoke(() => { action(); return true; });

        /// <summary>The exceptions that escaped work on the main thread since the last call.</summary>
        public static List<System.Exception> TakeErrors()
        {
            lock (Gate)
            {
                var errors = new List<System.Exception>(Errors);
                Errors.Clear();
                return errors;
            }
        }

        private static bool HasDueWork()
        {
            var now = DateTime.UtcNow;
            return Delayed.Exists(d => d.Due <= now);
        }

        private static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(Context);
            while (true)
            {
                Action next;
                lock (Gate)
                {
                    while (true)
                    {
                        var now = DateTime.UtcNow;
                        Delayed.Sort((a, b) => a.Due.CompareTo(b.Due));
                        while (Delayed.Count > 0 && Delayed[0].Due <= now)
                        {
                            Queue.Enqueue(Delayed[0].Action);
                            Delayed.RemoveAt(0);
                        }
                        if (Queue.Count > 0)
                        {
                            next = Queue.Dequeue();
                            _running = true;
                            break;
                        }
                        var wait = Delayed.Count > 0 ? (int)Math.Ceiling((Delayed[0].Due - now).TotalMilliseconds) : Timeout.Infinite;
                        Monitor.Wait(Gate, wait);
                    }
                }
                try
                {
                    next();
                }
                catch (System.Exception e)
                {
                    lock (Gate)
                    {
                        Errors.Add(e);
                    }
                }
                finally
                {
                    lock (Gate)
                    {
                        _running = false;
                    }
                }
            }
        }

        private sealed class MainSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

            public override void OperationStarted() => Interlocked.Increment(ref _operations);

            public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
