/*
 * Turns the raw preview parameter dictionary into a ParagraphAddInformation, then fills in the
 * container, paragraph and column through ContextInfoHelper.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using SolsaRel.General.UIUpdating;
using EltaTor.Common;

namespace NorvoFen.Main.Main.Previewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphAddController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphAddController(IUpdateUI owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// Static, so PreviewArticlePasteController can call it without an instance.
        /// </summary>
        public static ParagraphAddInformation Parse(StringStringDictionary parameters)
        {
            var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
            // The page comes from the tree selection, not from the parameters. Context and
            // Direction pass Paragraph and Bottom as fallbacks to ConvertHelper.ToEnum.
            // RawParameters keeps the whole dictionary for later consumers.
            var addInfo = new ParagraphAddInformation
            {
                Page = form.PageTreeControl.TreeView.SelectedPage,
                AreaName = parameters["AreaName"],
                Context = ConvertHelper.ToEnum(parameters["Context"], ArticleAddContext.Paragraph),
                ContextID = ConvertHelper.ToInt32(parameters["ID"]),
                Direction = ConvertHelper.ToEnum(parameters["Direction"], ArticleAddDirection.Bottom),
                RawParameters = parameters,
            };
            ContextInfo contextInfo = ContextInfoHelper.ExpandContextInfo(addInfo.ContextID, addInfo.Context);

            // Only the column, paragraph and container levels are copied; the resolved article is
            // not.
            addInfo.Column = contextInfo.Column;
            addInfo.Paragraph = contextInfo.Paragraph;
            addInfo.Container = contextInfo.Container;

            return addInfo;
        }
    }
}
