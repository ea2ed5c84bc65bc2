namespace NorvoFen.ExtendedControls.Core.Layout
{
    /// <summary>
    /// Values a list control reads once before it fills its rows (e.g. the legal entity whose
    /// language and currency the rows show), so that they are not looked up again for every row.
    /// </summary>
    public class InitializationHelperInformation
    {
        public object DefaultLegalEntity { get; set; }
    }
}
