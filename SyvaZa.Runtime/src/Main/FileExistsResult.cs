/*
 * Result of an existence check; the flag is set only inside the assembly.
 */
namespace SyvaZa.Runtime.Main
{
    public class FileExistsResult : BaseResult
    {
        public FileExistsResult()
        {
        }

        public bool Exists { get; internal set; }
    }
}
