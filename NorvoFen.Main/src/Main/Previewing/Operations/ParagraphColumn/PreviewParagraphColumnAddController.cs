/*
 * Builds a ParagraphColumnAddInformation from raw preview parameters the same way as the paragraph
 * version. It then fills container, paragraph and column through the shared ContextInfoHelper.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using SolsaRel.General.UIUpdating;
using EltaTor.Common;

namespace NorvoFen.Main.Main.Previewing.Operations.ParagraphColumn
{
    internal sealed class PreviewParagraphColumnAddController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphColumnAddController(IUpdateUI owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// Static, so PreviewArticlePasteController can call it when a paragraph column is on the
        /// clipboard.
        /// </summary>
        public static ParagraphColumnAddInformation Parse(StringStringDictionary parameters)
        {
            var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
            // Column is the fallback context here and Bottom the fallback direction. The page
            // comes from the tree selection, not from the parameters.
            var addInfo = new ParagraphColumnAddInformation
            {
                Page = form.PageTreeControl.TreeView.SelectedPage,
                AreaName = parameters["AreaName"],
                Context = ConvertHelper.ToEnum(parameters["Context"], ArticleAddContext.Column),
                ContextID = ConvertHelper.ToInt32(parameters["ID"]),
                Direction = ConvertHelper.ToEnum(parameters["Direction"], ArticleAddDirection.Bottom),
                RawParameters = parameters,
            };
            // Fully qualified because the helper lives in the Paragraph namespace, not this one.
            var contextInfo =
                Previewing.Operations.Paragraph.ContextInfoHelper.ExpandContextInfo(addInfo.ContextID,
                    addInfo.Context);

            addInfo.Column = contextInfo.Column;
            addInfo.Paragraph = contextInfo.Paragraph;
            addInfo.Container = contextInfo.Container;

            return addInfo;
        }
    }
}
