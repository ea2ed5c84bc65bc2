/*
 * Wraps one log4net logger so that every entry goes through the same steps: a format string is
 * filled in by formatText, an exception is turned into text by MakeTraceMessage and added on a new
 * line, and the finished text passes through protect before log4net gets it. The LogXxx methods
 * forward to Info, Warn and Error with the exception moved to the front.
 * GloballyDisablePasswordProtection is static, so one setting covers every Logger, including those
 * made by the indexer.
 */
namespace EltaTor.Logging
{
   using System;
   using System.Globalization;
   using System.IO;
   using System.Text;
   using System.Text.RegularExpressions;
   using log4net;
   using log4net.Appender;

   /// <summary>
   /// Writes log entries (see <see cref="LogCentral.Current"/>).
   /// </summary>
   public class Logger
   {
      /// <summary>
      /// Group 1 is the key word, group 2 the separator with its spaces, group 3 the value:
      /// double-quoted, single-quoted, or running up to whitespace, ';', ',' or '&amp;'. With "\b"
      /// the key must begin a word, so "user=x;pwd=abc,y" becomes "user=x;pwd=***,y".
      /// </summary>
      private static readonly Regex PasswordRegex = new Regex(
         @"\b(password|passwort|pwd|pass)(\s*[=:]\s*)(""[^""]*""|'[^']*'|[^\s;,&]+)",
         RegexOptions.IgnoreCase);

      private readonly ILog _log;

      internal Logger(ILog log)
      {
         _log = log;
      }

      /// <summary>
      /// The logger of that name (e.g. "WebDep"), which the configuration may send to its own file;
      /// its entries reach the main file too.
      /// </summary>
      public Logger this[string name]
      {
         // A new Logger each time, in the same repository as this one.
         get { return new Logger(LogManager.GetLogger(_log.Logger.Repository.Name, name)); }
      }

      /// <summary>
      /// When false (the default), values of "password=..." and the like are written as "***".
      /// </summary>
      public static bool GloballyDisablePasswordProtection { get; set; }

      /// <summary>
      /// The exception with its type, message and stack trace, followed by its inner exceptions.
      /// </summary>
      public static string MakeTraceMessage(Exception exception)
      {
         if (exception == null)
         {
            return string.Empty;
         }

         // Example: an exception with one inner exception gives its own "Type: message" line and
         // stack trace, then a blank line, "--- Inner exception (level 1) ---" and the inner one's
         // lines.
         var sb = new StringBuilder();
         var level = 0;
         for (var e = exception; e != null; e = e.InnerException, level++)
         {
            if (level > 0)
            {
               sb.AppendLine();
               sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "--- Inner exception (level {0}) ---", level));
            }

            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1}", e.GetType().FullName, e.Message));
            if (!string.IsNullOrEmpty(e.StackTrace))
            {
               sb.AppendLine(e.StackTrace);
            }
         }

         // Removes the line break after the last stack trace.
         return sb.ToString().TrimEnd();
      }

      /// <summary>
      /// Puts <paramref name="indent"/> in front of every line of <paramref name="text"/>.
      /// </summary>
      public static string IndentText(string text, string indent)
      {
         if (string.IsNullOrEmpty(text))
         {
            return text;
         }

         // CRLF becomes LF before the split, so both line endings work. A trailing line break
         // leaves an empty last line, which still gets the indent.
         var lines = text.Replace("\r\n", "\n").Split('\n');
         for (var i = 0; i < lines.Length; i++)
         {
            lines[i] = indent + lines[i];
         }

         return string.Join(Environment.NewLine, lines);
      }

      public void Info(string message)
      {
         _log.Info(protect(message));
      }

      public void Info(string format, params object[] args)
      {
         _log.Info(protect(formatText(format, args)));
      }

      public void Info(Exception exception)
      {
         _log.Info(protect(MakeTraceMessage(exception)));
      }

      public void Info(Exception exception, string format, params object[] args)
      {
         _log.Info(protect(formatText(format, args) + Environment.NewLine + MakeTraceMessage(exception)));
      }

      public void Warn(string message)
      {
         _log.Warn(protect(message));
      }

      public void Warn(string format, params object[] args)
      {
         _log.Warn(protect(formatText(format, args)));
      }

      public void Warn(Exception exception)
      {
         _log.Warn(protect(MakeTraceMessage(exception)));
      }

      public void Warn(Exception exception, string format, params object[] args)
      {
         _log.Warn(protect(formatText(format, args) + Environment.NewLine + MakeTraceMessage(exception)));
      }

      public void Error(string message)
      {
         _log.Error(protect(message));
      }

      public void Error(string format, params object[] args)
      {
         _log.Error(protect(formatText(format, args)));
      }

      public void Error(Exception exception)
      {
         _log.Error(protect(MakeTraceMessage(exception)));
      }

      public void Error(Exception exception, string format, params object[] args)
      {
         _log.Error(protect(formatText(format, args) + Environment.NewLine + MakeTraceMessage(exception)));
      }

      public void LogInfo(string message)
      {
         Info(message);
      }

      public void LogInfo(string message, Exception exception)
      {
         // No args are passed, so formatText returns the message unchanged and braces in it do not
         // make string.Format throw.
         Info(exception, message);
      }

      public void LogWarn(string message)
      {
         Warn(message);
      }

      public void LogWarn(string message, Exception exception)
      {
         Warn(exception, message);
      }

      public void LogError(string message)
      {
         Error(message);
      }

      public void LogError(Exception exception)
      {
         Error(exception);
      }

      public void LogError(string message, Exception exception)
      {
         Error(exception, message);
      }

      /// <summary>
      /// Writes what the appenders still buffer to their files.
      /// </summary>
      public void Flush()
      {
         // Covers every appender of the repository, not only those of this logger. Appenders that
         // cannot flush are skipped; each gets up to 5000 ms.
         foreach (var appender in _log.Logger.Repository.GetAppenders())
         {
            (appender as IFlushable)?.Flush(5000);
         }
      }

      private static string formatText(string format, object[] args)
      {
         // Without args the text is used as it is; with args, mismatched placeholders make
         // string.Format throw.
         return args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
      }

      private static string protect(string message)
      {
         if (GloballyDisablePasswordProtection || string.IsNullOrEmpty(message))
         {
            return message;
         }

         // Key and separator stay as written; only the value becomes "***", e.g. "Password: \"a
         // b\"" becomes "Password: ***".
         return PasswordRegex.Replace(message, m => m.Groups[1].Value + m.Groups[2].Value + "***");
      }
   }
}
