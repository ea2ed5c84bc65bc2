/*
 * Event data for padding edits that adds one flag to the shared edit-control event arguments.
 */
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4
{
  public class Padding4EditControlValueChangedEventArgs : EditControlValueChangedEventArgs
  {
    #region Constructors

    public Padding4EditControlValueChangedEventArgs(bool somethingMajorChanged)
    {
      SomethingMajorChanged = somethingMajorChanged;
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Set only in the constructor and has no setter, so handlers receive a read-only flag.
    /// </summary>
    [PublicAPI]
    public bool SomethingMajorChanged { get; }

    #endregion Properties
  }
}
