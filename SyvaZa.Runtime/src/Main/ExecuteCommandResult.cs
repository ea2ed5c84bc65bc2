/*
 * An empty BaseResult subclass that DoExecuteCommand returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class ExecuteCommandResult : BaseResult
    {
        public ExecuteCommandResult()
        {
        }
    }
}
