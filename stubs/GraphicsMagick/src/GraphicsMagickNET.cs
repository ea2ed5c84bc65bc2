// Stand-in for GraphicsMagick.NET: the log switch and log event that 024 uses, handing on to Magick.NET's log.
using System;
using ImageMagick;

namespace GraphicsMagick
{
  [Flags]
  public enum ExceptionTypes
  {
    None = 0,
    AllEvents = -1
  }

  public sealed class LogEventArgs : EventArgs
  {
    internal LogEventArgs(string eventType, string message)
    {
      EventType = eventType;
      Message = message;
    }

    public string EventType { get; }

    public string Message { get; }
  }

  public static class GraphicsMagickNET
  {
    private static EventHandler<LogEventArgs> _log;

    public static event EventHandler<LogEventArgs> Log
    {
      add
      {
        MagickNativeLoader.EnsureLoaded();
        if (_log == null)
          MagickNET.Log += onMagickLog;
        _log += value;
      }
      remove
      {
        _log -= value;
        if (_log == null)
          MagickNET.Log -= onMagickLog;
      }
    }

    public static void SetLogEvents(ExceptionTypes events)
    {
      MagickNativeLoader.EnsureLoaded();
      // In this stub, any value other than None turns on every Magick.NET log event.
      // GraphicsMagick.NET itself logs only the event types that the flags select.
      MagickNET.SetLogEvents(events == ExceptionTypes.None ? LogEventTypes.None : LogEventTypes.All);
    }

    private static void onMagickLog(object sender, ImageMagick.LogEventArgs e)
    {
      _log?.Invoke(sender, new LogEventArgs(e.EventType.ToString(), e.Message));
    }
  }
}
