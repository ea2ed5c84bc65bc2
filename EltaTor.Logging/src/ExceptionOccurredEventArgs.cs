namespace EltaTor.Logging
{
   using System;

   /// <summary>
   /// An exception that the host hands to whoever is listening before it shows its own error
   /// dialog; a listener says by <see cref="RoutingResult"/> whether it took care of it.
   /// </summary>
   public class ExceptionOccurredEventArgs : EventArgs
   {
      public ExceptionOccurredEventArgs(Exception exception)
      {
         Exception = exception;
      }

      public Exception Exception { get; }

      public HandlerRoutingResult RoutingResult { get; set; }

      public enum HandlerRoutingResult
      {
         /// <summary>No listener took it: the host shows it.</summary>
         None,

         /// <summary>A listener saw it but leaves it to the host.</summary>
         StillInUse,

         /// <summary>A listener dealt with it.</summary>
         Processed,

         /// <summary>A listener showed it to the user.</summary>
         ShowedMessage
      }
   }
}
