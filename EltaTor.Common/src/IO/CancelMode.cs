namespace EltaTor.Common.IO
{
   /// <summary>
   /// What the callback of a <see cref="Cancelable"/> answers. The callers name the two
   /// answers in several ways; each name stands for one of the two.
   /// </summary>
   public enum CancelMode
   {
      Continue = 0,
      Cancel = 1,

      CanContinue = Continue,
      DontCancel = Continue,
      NoCancel = Continue,
      NonCancel = Continue,
      NotCancel = Continue,
      None = Continue,
      Nothing = Continue,
      NotCanceledByUser = Continue,
      // The callback throws by itself when it wants to cancel.
      RethrowCancel = Continue,

      AbortCancelRegular = Cancel,
      CancelForQuit = Cancel,
      ForcedByUser = Cancel,
      HardCancel = Cancel,
      RequestCancel = Cancel,
   }
}
