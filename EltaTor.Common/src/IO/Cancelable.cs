namespace EltaTor.Common.IO
{
   using System;

   /// <summary>
   /// Handed to long running operations, which poll it. The callback answers whether to go on
   /// (it also gets a progress state, e.g. a text to show).
   /// </summary>
   public class Cancelable
   {
      private readonly Func<object, CancelMode> _callback;

      public Cancelable(Func<object, CancelMode> callback)
      {
         _callback = callback;
      }

      /// <summary>
      /// Throws an <see cref="OperationCanceledException"/> when the callback asks to cancel.
      /// </summary>
      public void CheckThrowCancel()
      {
         CheckThrowCancel(null);
      }

      public void CheckThrowCancel(object userState)
      {
         if (_callback != null && _callback(userState) == CancelMode.Cancel)
         {
            throw new OperationCanceledException();
         }
      }
   }
}
