namespace EltaTor.Logging
{
   using System;

   /// <summary>
   /// The logging calls in the form of static methods, e.g. LoggerExtensions.Error(LogCentral.Current, ex).
   /// </summary>
   public static class LoggerExtensions
   {
      public static void Info(this Logger logger, string message)
      {
         logger.Info(message);
      }

      public static void Warn(this Logger logger, Exception exception)
      {
         logger.Warn(exception);
      }

      public static void Warn(this Logger logger, Exception exception, string message)
      {
         logger.Warn(exception, message);
      }

      public static void Error(this Logger logger, Exception exception)
      {
         logger.Error(exception);
      }
   }
}
