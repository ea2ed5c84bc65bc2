namespace EltaTor.Logging
{
   /// <summary>
   /// What a handler of <see cref="LogCentral.FindConfigurationFilePath"/> answers.
   /// </summary>
   public class LogCentralFindConfigurationFilePathResult
   {
      /// <summary>
      /// The path of a log4net configuration file (a &lt;configuration&gt; with a &lt;log4net&gt; section).
      /// </summary>
      public string LogFileConfigurationPath { get; set; }

      /// <summary>
      /// When the file does not exist: true stops the search (logging stays off), false asks the next handler.
      /// </summary>
      public bool FinishSearchingEvenIfConfigurationFileDoesNotExists { get; set; }
   }

   public delegate LogCentralFindConfigurationFilePathResult FindConfigurationFilePathEventHandler(object sender);
}
