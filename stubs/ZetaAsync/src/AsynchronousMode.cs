// Stand-in for ZetaAsync: how a piece of work runs. The callers name the same two ways
// under many names, so each name is an alias of Synchronous (runs on the calling thread
// before the call returns) or Asynchronous (runs on a pool thread), apart from
// AsynchronousOnMainThread (queued to the UI thread).
namespace ZetaAsync
{
    public enum AsynchronousMode
    {
        Synchronous = 0,
        SimpleSynchronous = Synchronous,
        CurrentThread = Synchronous,
        None = Synchronous,
        False = Synchronous,

        Asynchronous = 1,
        Async = Asynchronous,
        AlwaysAsynchronous = Asynchronous,
        Background = Asynchronous,
        ThreadPool = Asynchronous,
        UseCommonThreadPool = Asynchronous,
        CpuBound = Asynchronous,
        Parallel = Asynchronous,
        Unattended = Asynchronous,

        AsynchronousOnMainThread = 2
    }
}
