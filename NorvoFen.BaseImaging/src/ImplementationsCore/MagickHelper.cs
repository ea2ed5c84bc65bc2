/*
 * Routes every GraphicsMagick log event to the application's info log. A static flag, set before
 * subscribing, limits this to one subscription per process.
 */
using System;
using GraphicsMagick;
using EltaTor.Logging;

namespace NorvoFen.BaseImaging.ImplementationsCore
{
  internal static class MagickHelper
  {
    private static bool _initialized = false;

    public static void Initialize()
    {
      if (_initialized)
        return;
      _initialized = true;
      GraphicsMagickNET.SetLogEvents(ExceptionTypes.AllEvents);
      GraphicsMagickNET.Log += (sender, args) => LogCentral.Current.Info(String.Format("[Magick {0}] {1}", args.EventType, args.Message));
    }
  }
}
