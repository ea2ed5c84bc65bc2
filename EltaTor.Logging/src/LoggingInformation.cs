/*
 * Builds a text report: fixed lines of machine, user, operating system and process facts, then
 * what each NeedMoreInfo handler adds. Each read of All builds the report anew and asks the
 * handlers again.
 */
namespace EltaTor.Logging
{
   using System;
   using System.Globalization;
   using System.Text;

   public class NeedMoreInfoEventArgs : EventArgs
   {
      /// <summary>
      /// Text that a handler adds to <see cref="LoggingInformation.All"/>.
      /// </summary>
      public string MoreInformation { get; set; }
   }

   /// <summary>
   /// A description of the system and the application for error reports and log uploads.
   /// </summary>
   public static class LoggingInformation
   {
      /// <summary>
      /// Asked each time <see cref="All"/> is read, so the application can add what it knows.
      /// </summary>
      public static event EventHandler<NeedMoreInfoEventArgs> NeedMoreInfo;

      public static string All
      {
         get
         {
            var sb = new StringBuilder();
            // Local time, not UTC.
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "Date: {0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
            sb.AppendLine("MachineName: " + Environment.MachineName);
            sb.AppendLine("UserName: " + Environment.UserName);
            sb.AppendLine("OSVersion: " + Environment.OSVersion.VersionString);
            sb.AppendLine("CLRVersion: " + Environment.Version);
            sb.AppendLine("Is64BitProcess: " + Environment.Is64BitProcess);
            sb.AppendLine("ProcessorCount: " + Environment.ProcessorCount);
            sb.AppendLine("WorkingSet: " + Environment.WorkingSet);
            sb.AppendLine("CommandLine: " + Environment.CommandLine);
            sb.AppendLine("CurrentDirectory: " + Environment.CurrentDirectory);

            var handlers = NeedMoreInfo;
            if (handlers != null)
            {
               // Each handler is called by itself with its own fresh args, so one that throws does
               // not keep the others from adding their text.
               foreach (EventHandler<NeedMoreInfoEventArgs> handler in handlers.GetInvocationList())
               {
                  var args = new NeedMoreInfoEventArgs();
                  try
                  {
                     handler(null, args);
                  }
                  catch (Exception x)
                  {
                     // The failure shows up in the report in place of that handler's text.
                     args.MoreInformation = "Error while collecting information: " + x.Message;
                  }

                  // A handler that leaves MoreInformation null or empty adds nothing; any other
                  // text follows a blank line.
                  if (!string.IsNullOrEmpty(args.MoreInformation))
                  {
                     sb.AppendLine();
                     sb.AppendLine(args.MoreInformation);
                  }
               }
            }

            return sb.ToString();
         }
      }
   }
}
