// Stand-in for ZetaLongPaths: a garbage collection in the background (frees file handles held by finalizable objects).
namespace ZetaLongPaths
{
    using System.Threading;

    public static partial class ZlpGarbageCollectionHelper
    {
        public static void DoGcAsynchron()
        {
            ThreadPool.QueueUserWorkItem(_ => ZlpSimpleFileAccessProtector.DoGarbageCollect(true));
        }
    }
}
