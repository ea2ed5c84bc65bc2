/*
 * Abstract base for operation results; records whether the operation was cancelled, and only code
 * inside the assembly sets it.
 */
namespace SyvaZa.Runtime.Main
{
    public abstract class BaseResult
    {
        protected BaseResult()
        {
        }

        public bool WasCancelled { get; internal set; }
    }
}
