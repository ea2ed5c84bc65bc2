/*
 * Resolves the page, page ID, paragraph ID, area name and web project of an inline-editing
 * selection. Every method checks the selected article first, then the column, then the paragraph,
 * then the container, and answers from the first one that is not null. A null selection is
 * tolerated through the null-conditional checks and falls through to each method's fallback: null
 * page, ID 0, empty area name, or the host's current project.
 */
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.LeftLayoutSection;

public static class InlineEditingSelectionInformationExtensions
{
    public static WebPage Page(this InlineEditingSelectionInformation information)
    {
        if (information?.Article != null)
            return information.Article.Page;
        if (information?.Column != null)
            return information.Column.Page;
        if (information?.Paragraph != null)
            return information.Paragraph.Page;
        // With no article, column or paragraph, the container decides, and a null container or a
        // null selection yields null.
        return information?.Container?.Page;
    }

    public static int PageID(this InlineEditingSelectionInformation information)
    {
        if (information?.Article != null)
            return information.Article.PageID;
        if (information?.Column != null)
            return information.Column.PageID;
        if (information?.Paragraph != null)
            return information.Paragraph.PageID;
        if (information?.Container != null)
            return information.Container.PageID;
        return 0;
    }

    /// <summary>
    /// Unlike PageID, a selected paragraph answers with its own ID, not a parent's.
    /// </summary>
    public static int ParagraphID(this InlineEditingSelectionInformation information)
    {
        if (information?.Article != null)
            return information.Article.ParagraphID;
        if (information?.Column != null)
            return information.Column.ParagraphID;
        if (information?.Paragraph != null)
            return information.Paragraph.ID;
        // A container has no single paragraph ID, so its first paragraph stands in; an empty
        // container gives 0.
        if (information?.Container != null)
            return information.Container.Paragraphs.FirstOrDefault()?.ID ?? 0;
        return 0;
    }

    public static string AreaName(this InlineEditingSelectionInformation information)
    {
        if (information?.Article != null)
            return information.Article.AreaName;
        if (information?.Column != null)
            return information.Column.AreaName;
        if (information?.Paragraph != null)
            return information.Paragraph.AreaName;
        if (information?.Container != null)
            return information.Container.AreaName;
        return string.Empty;
    }
    
    public static WebProject WebProject(this InlineEditingSelectionInformation information)
    {
        if (information?.Article != null)
            return information.Article.WebProject;
        if (information?.Column != null)
            return information.Column.WebProject;
        if (information?.Paragraph != null)
            return information.Paragraph.WebProject;
        if (information?.Container != null)
            return information.Container.WebProject;
        // Never returns null for a missing selection; it falls back to the project the host
        // currently has open.
        return MainHost.Instance.WebProject;
    }
}
