namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos
{
  internal static class HitTestResultExtensions
  {
    /// <summary>
    /// Auf Layout?
    /// </summary>
    /// <param name="one">HitTest-Result.</param>
    /// <returns>Auf Layout?</returns>
    public static bool IsOnLayout(this HitTestResult one)
    {
      return one?.Layout != null;
    }

    /// <summary>
    /// Überhaupt auf?
    /// </summary>
    /// <param name="one">HitTest-Result.</param>
    /// <returns>Überhaupt auf?</returns>
    public static bool IsOnAny(this HitTestResult one)
    {
      return one?.Layout != null;
    }
  }
}
