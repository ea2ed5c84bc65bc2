/*
 * Decides whether the first non-null of Container, Paragraph and Column lies on the target Page by
 * comparing page IDs.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ContentOperations.Container.Paste
{
    internal static class ContainerAddInformationExtensions
    {
        public static bool IsOnSamePage(this ContainerAddInformation information)
        {
            // With none of the three set, a null Page gives true (null equals null), while any set
            // Page gives false.
            return (information.Container?.Page ?? information.Paragraph?.Page ?? information.Column?.Page)?.ID == information.Page?.ID;
        }
    }
}
