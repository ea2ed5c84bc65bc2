// Stand-in for AsyncBridge: lets synchronous code run tasks and wait for them. Tasks are
// handed to Run; disposing the bridge waits for all of them and then calls each callback with
// its task's result, in the order the tasks were given.
namespace AsyncBridge
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Threading.Tasks;

    public static class AsyncHelper
    {
        public static AsyncBridge Wait => new AsyncBridge();
    }

    public sealed class AsyncBridge : IDisposable
    {
        private readonly List<Task> _tasks = new List<Task>();
        private readonly List<Action> _callbacks = new List<Action>();

        /// <summary>
        /// A null task is skipped, so its callback is never called.
        /// </summary>
        public void Run<T>(Task<T> task, Action<T> callback = null)
        {
            if (task == null)
            {
                return;
            }

            _tasks.Add(task);
            if (callback != null)
            {
                _callbacks.Add(() => callback(task.Result));
            }
        }

        public void Run(Task task, Action callback = null)
        {
            if (task == null)
            {
                return;
            }

            _tasks.Add(task);
            if (callback != null)
            {
                _callbacks.Add(callback);
            }
        }

        /// <summary>
        /// Waits for every task; a failed task throws its exception here.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Task.WaitAll(_tasks.ToArray());
            }
            catch (AggregateException x) when (x.InnerExceptions.Count == 1)
            {
                ExceptionDispatchInfo.Capture(x.InnerException).Throw();
            }

            foreach (var callback in _callbacks)
            {
                callback();
            }
        }
    }
}
