using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{
    /// <summary>
    /// The article list whose nodes the actual calculators (article, container, paragraph, column)
    /// work out.
    /// </summary>
    public interface IActualCalculatorOwner
    {
        PageTemplateAreaInfo AreaInfo { get; }

        CombinedAreaListsUserControl CombinedAreaListsUserControl { get; }

        bool IsRssEnabled { get; }

        MyTreeList Tree { get; }
    }
}
