/*
 * Option and result types for paragraph deletion. Both options default to true, so callers must
 * opt out of confirmation or recycler notification. The result type holds nothing.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Delete
    {
    internal sealed class ParagraphDeleteInformation
        {
    public ParagraphDeleteInformation()
            {
            }



    #region Information

    public bool WantConfirm { get; set; } = true;

    public bool WantRecycler { get; set; } = true;
        #endregion Information
        }



    internal sealed class ParagraphDeleteResultInformation
        {
    public ParagraphDeleteResultInformation()
            {
            }
        }
    }
