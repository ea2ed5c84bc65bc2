// Stand-in for GraphicsMagick.NET: loads Magick.NET's native part on Linux before Magick.NET does.
// The native part carries its own GLib; loaded plainly after libgdiplus (and so System.Drawing's GLib),
// the two clash and the process aborts. Loaded with RTLD_DEEPBIND it keeps to its own copy.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace GraphicsMagick
{
  internal static class MagickNativeLoader
  {
    private const int RtldNow = 0x2;
    private const int RtldDeepBind = 0x8;

    private static bool _loaded;

    [DllImport("libdl.so.2")]
    private static extern IntPtr dlopen(string fileName, int flags);

    public static void EnsureLoaded()
    {
      if (_loaded)
        return;
      _loaded = true;

      if (Environment.OSVersion.Platform != PlatformID.Unix)
        return;

      string architecture = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
      string fileName = "libMagick.Native-Q8-" + architecture + ".dll.so";

      // Beside this assembly, where it was built to (a test runner may run a shadow copy of it).
      foreach (string folder in new[]
               {
                 Path.GetDirectoryName(typeof(MagickNativeLoader).Assembly.Location),
                 Path.GetDirectoryName(new Uri(typeof(MagickNativeLoader).Assembly.CodeBase).LocalPath)
               })
      {
        string filePath = Path.Combine(folder, fileName);
        if (File.Exists(filePath))
        {
          dlopen(filePath, RtldNow | RtldDeepBind);
          return;
        }
      }
    }
  }
}
