namespace EltaTor.Logging
{
   using System;
   using System.Globalization;
   using System.IO;
   using System.Reflection;
   using System.Text.RegularExpressions;
   using System.Xml;
   using log4net;
   using log4net.Config;
   using log4net.Repository;

   /// <summary>
   /// The application's central logger. On first use it asks the handlers of
   /// <see cref="FindConfigurationFilePath"/> for a log4net configuration file, expands the
   /// file path macros in it and hands it to log4net, which writes the log files. Without a
   /// configuration file nothing is written.
   /// </summary>
   public static class LogCentral
   {
      private const string RepositoryName = "EltaTor.Logging";
      private static readonly object TypeLock = new object();
      private static Logger _current;

      public static event FindConfigurationFilePathEventHandler FindConfigurationFilePath;

      public static Logger Current
      {
         get
         {
            lock (TypeLock)
            {
               return _current ?? (_current = new Logger(configure()));
            }
         }
      }

      /// <summary>
      /// Expands ${Environment.Xxx} (a property of <see cref="Environment"/>, e.g. UserName, MachineName),
      /// ${SpecialFolder.Xxx} and $(SpecialFolder.Xxx) (an <see cref="Environment.SpecialFolder"/>, or
      /// ExecutingAssembly for the program's folder) and ${Xxx} (an environment variable of the process).
      /// A macro that is not known stays as it is.
      /// </summary>
      public static string ExpandFilePathMacros(string text)
      {
         if (string.IsNullOrEmpty(text))
         {
            return text;
         }

         return Regex.Replace(text, @"\$(?:\{([^{}]+)\}|\(([^()]+)\))", m =>
         {
            var name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
            return expandMacro(name) ?? m.Value;
         });
      }

      private static string expandMacro(string name)
      {
         if (name.StartsWith("Environment.", StringComparison.OrdinalIgnoreCase))
         {
            var property = typeof(Environment).GetProperty(
               name.Substring("Environment.".Length),
               BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            var value = property?.GetValue(null, null);
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
         }

         if (name.StartsWith("SpecialFolder.", StringComparison.OrdinalIgnoreCase))
         {
            var folderName = name.Substring("SpecialFolder.".Length);
            if (string.Equals(folderName, "ExecutingAssembly", StringComparison.OrdinalIgnoreCase))
            {
               var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
               return Path.GetDirectoryName(assembly.Location);
            }

            return Enum.TryParse(folderName, true, out Environment.SpecialFolder folder)
               ? Environment.GetFolderPath(folder)
               : null;
         }

         return Environment.GetEnvironmentVariable(name);
      }

      private static ILog configure()
      {
         ILoggerRepository repository;
         try
         {
            repository = LogManager.GetRepository(RepositoryName);
         }
         catch (log4net.Core.LogException)
         {
            repository = LogManager.CreateRepository(RepositoryName);
         }

         var configurationFilePath = findConfigurationFilePath();
         if (configurationFilePath != null)
         {
            var doc = new XmlDocument();
            doc.Load(configurationFilePath);

            var section = doc.SelectSingleNode("/configuration/log4net") as XmlElement ?? doc.SelectSingleNode("/log4net") as XmlElement;
            if (section != null)
            {
               // The file paths of the appenders are written with macros.
               foreach (XmlElement file in section.SelectNodes(
                         "appender/param[translate(@name,'FILE','file')='file']|appender/file"))
               {
                  file.SetAttribute("value", ExpandFilePathMacros(file.GetAttribute("value")));
               }

               XmlConfigurator.Configure(repository, section);
            }
         }

         // Without a configuration nothing is written, and log4net is not to warn about it.
         repository.Configured = true;

         return LogManager.GetLogger(RepositoryName, "NorvoFen");
      }

      private static string findConfigurationFilePath()
      {
         var handlers = FindConfigurationFilePath;
         if (handlers == null)
         {
            return null;
         }

         foreach (FindConfigurationFilePathEventHandler handler in handlers.GetInvocationList())
         {
            var result = handler(null);
            if (result == null || string.IsNullOrEmpty(result.LogFileConfigurationPath))
            {
               if (result != null && result.FinishSearchingEvenIfConfigurationFileDoesNotExists)
               {
                  return null;
               }

               continue;
            }

            if (File.Exists(result.LogFileConfigurationPath))
            {
               return result.LogFileConfigurationPath;
            }

            if (result.FinishSearchingEvenIfConfigurationFileDoesNotExists)
            {
               return null;
            }
         }

         return null;
      }
   }
}
