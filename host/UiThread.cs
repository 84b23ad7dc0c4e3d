using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace DralaVan.Host
{
    /// <summary>
    /// The device's one UI thread: a queue worked by a single thread, with a SynchronizationContext
    /// so that awaits started on it come back to it. It is MAUI's dispatcher for every thread.
    /// </summary>
    public sealed class UiThread : IDispatcher, IDispatcherProvider
    {
        private readonly BlockingCollection<Action> _queue = new();
        private readonly Thread _thread;
        private int _pending;
        private long _lastWork;

        public UiThread()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            _thread.Start();
        }

        /// <summary>Faults raised on the UI thread (async void handlers and posted work), newest last.</summary>
        public ConcurrentQueue<Exception> Errors { get; } = new();

        public bool IsDispatchRequired => Thread.CurrentThread != _thread;

        public IDispatcher GetForCurrentThread() => this;

        public bool Dispatch(Action action)
        {
            Interlocked.Increment(ref _pending);
            _queue.Add(action);
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => Dispatch(action));
            return true;
        }

        public IDispatcherTimer CreateTimer() => new UiTimer(this);

        /// <summary>Runs the function on the UI thread and waits for it (and the task it returns).</summary>
        public T Run<T>(Func<Task<T>> func, TimeSpan timeout)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Dispatch(async () =>
            {
                try { done.SetResult(await func()); }
                catch (Exception ex) { done.SetException(ex); }
            });
            if (!done.Task.Wait(timeout))
                throw new TimeoutException("The UI thread did not finish in time.");
            return done.Task.Result;
        }

        public void Run(Action action) => Run<bool>(() => { action(); return Task.FromResult(true); }, TimeSpan.FromSeconds(30));

        /// <summary>
        /// Waits until the UI thread has had no work for <paramref name="settle"/> (network answers
        /// arrive as posted work), or until <paramref name="max"/> has passed.
        /// </summary>
        public void WaitIdle(TimeSpan settle, TimeSpan max)
        {
            var end = DateTime.UtcNow + max;
            while (DateTime.UtcNow < end)
            {
                var idleFor = TimeSpan.FromTicks(DateTime.UtcNow.Ticks - Interlocked.Read(ref _lastWork));
                if (Volatile.Read(ref _pending) == 0 && idleFor >= settle)
                    return;
                Thread.Sleep(20);
            }
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception ex)
                {
                    Errors.Enqueue(ex);
                    Console.Error.WriteLine("UI thread: " + ex);
                }
                finally
                {
                    Interlocked.Exchange(ref _lastWork, DateTime.UtcNow.Ticks);
                    Interlocked.Decrement(ref _pending);
                }
            }
        }

        private sealed class UiContext : SynchronizationContext
        {
            private readonly UiThread _ui;
            public UiContext(UiThread ui) => _ui = ui;
            public override void Post(SendOrPostCallback d, object state) => _ui.Dispatch(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (!_ui.IsDispatchRequired) d(state);
                else _ui.Run(() => d(state));
            }
            public override SynchronizationContext CreateCopy() => this;
        }

        private sealed class UiTimer : IDispatcherTimer
        {
            private readonly UiThread _ui;
            private Timer _timer;
            public UiTimer(UiThread ui) => _ui = ui;
            public TimeSpan Interval { get; set; }
            public bool IsRepeating { get; set; } = true;
            public bool IsRunning => _timer != null;
            public event EventHandler Tick;

            public void Start()
            {
                Stop();
                var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
                _timer = new Timer(_ => _ui.Dispatch(() =>
                {
                    if (!IsRepeating) Stop();
                    Tick?.Invoke(this, EventArgs.Empty);
                }), null, Interval, period);
            }

            public void Stop()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }
    }
}
