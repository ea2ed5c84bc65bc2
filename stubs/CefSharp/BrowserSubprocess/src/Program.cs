// Stand-in for CefSharp's browser subprocess: Chromium starts it for its render and GPU
// processes. The browser stand-in renders in its own process and never starts it, so it only
// returns at once.
namespace CefSharp.BrowserSubprocess
{
    internal static class Program
    {
        private static int Main() => 0;
    }
}
