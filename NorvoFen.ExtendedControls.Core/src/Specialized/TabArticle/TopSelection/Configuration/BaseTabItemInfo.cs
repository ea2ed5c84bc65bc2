#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;

/// <summary>
/// Eine Info über eine Selektion des TopSelection-Control (enthält u.a. auch das zugewiesene Tag der Selektion).
/// </summary>
public class BaseTabItemInfo
{
    public object? Tag { get; set; }

    public string Title { get; set; } = null!;
}
