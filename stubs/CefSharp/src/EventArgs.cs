// Stand-in for CefSharp: what the browser's events carry.
namespace CefSharp
{
    using System;

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(IBrowser browser, bool canGoBack, bool canGoForward, bool isLoading)
        {
            Browser = browser;
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            IsLoading = isLoading;
        }

        public IBrowser Browser { get; }

        public bool CanGoBack { get; }

        public bool CanGoForward { get; }

        public bool CanReload => !IsLoading;

        public bool IsLoading { get; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(IBrowser browser, string address)
        {
            Browser = browser;
            Address = address;
        }

        public IBrowser Browser { get; }

        public string Address { get; }
    }

    public class TitleChangedEventArgs : EventArgs
    {
        public TitleChangedEventArgs(string title)
        {
            Title = title;
        }

        public string Title { get; }
    }

    public class StatusMessageEventArgs : EventArgs
    {
        public StatusMessageEventArgs(IBrowser browser, string value)
        {
            Browser = browser;
            Value = value;
        }

        public IBrowser Browser { get; }

        public string Value { get; }
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public ConsoleMessageEventArgs(IBrowser browser, LogSeverity level, string message, string source, int line)
        {
            Browser = browser;
            Level = level;
            Message = message;
            Source = source;
            Line = line;
        }

        public IBrowser Browser { get; }

        public LogSeverity Level { get; }

        public string Message { get; }

        public string Source { get; }

        public int Line { get; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(IBrowser browser, IFrame frame, int errorCode, string errorText, string failedUrl)
        {
            Browser = browser;
            Frame = frame;
            ErrorCode = errorCode;
            ErrorText = errorText;
            FailedUrl = failedUrl;
        }

        public IBrowser Browser { get; }

        public IFrame Frame { get; }

        /// <summary>
        /// ErrorCode is a plain int in this stub, whereas CefSharp types it as its CefErrorCode
        /// enum, so a value read here has to be compared against raw error numbers, not enum
        /// members.
        /// </summary>
        public int ErrorCode { get; }

        public string ErrorText { get; }

        public string FailedUrl { get; }
    }

    /// <summary>
    /// The outcome of a script evaluation.
    /// </summary>
    public class JavascriptResponse
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public object Result { get; set; }
    }

    public class BindingOptions
    {
        public static BindingOptions DefaultBinder => new BindingOptions();

        public bool CamelCaseJavascriptNames { get; set; } = true;
    }

    public class WindowInfo : IWindowInfo
    {
        public IntPtr ParentWindowHandle { get; private set; }

        public System.Drawing.Rectangle Bounds { get; private set; }

        public void SetAsChild(IntPtr parentHandle, int left, int top, int right, int bottom)
        {
            ParentWindowHandle = parentHandle;
            Bounds = System.Drawing.Rectangle.FromLTRB(left, top, right, bottom);
        }
    }
}
