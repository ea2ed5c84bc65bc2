namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange
{
    /// <summary>A live value storage that can tell whether the element it edits is new (not confirmed yet).</summary>
    public interface IIsNew
    {
        bool CheckIsNew();
    }
}
