/*
 * Turns the parameter dictionary of a paragraph-add request from the preview into a
 * ParagraphAddInformation. Parse takes the page from the main form's tree selection, converts the
 * string parameters into typed values, then resolves ContextID and Context through
 * ContextInfoHelper and copies the column, paragraph and container into the result. The
 * constructor only stores the owner; the static Parse does not use it.
 */
using JetBrains.Annotations;

using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using EltaTor.Common;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph
{
    /// <summary>
    /// Verarbeitet Paragraph-Frontend-Anforderungen.
    /// </summary>
    internal sealed class PreviewParagraphAddController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphAddController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary />
        public static ParagraphAddInformation Parse([NotNull] StringStringDictionary parameters)
        {
            // The cast requires the application's main form to be a MainForm, and the selected
            // page is read at the moment of parsing, not at the time the request was made.
            MainForm mainForm = (MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm;

            // ToEnum is given ArticleAddContext.Paragraph as the fallback for Context and Bottom
            // for Direction, and RawParameters keeps the whole dictionary alongside the parsed
            // values.
            ParagraphAddInformation result = new ParagraphAddInformation
                                             {
                                                 Page = mainForm.PageTreeControl.TreeView.SelectedPage,
                                                 AreaName = parameters["AreaName"],
                                                 Context = ConvertHelper.ToEnum(parameters["Context"], ArticleAddContext.Paragraph),
                                                 ContextID = ConvertHelper.ToInt32(parameters["ID"]),
                                                 Direction = ConvertHelper.ToEnum(parameters["Direction"], ArticleAddDirection.Bottom),
                                                 AsSymlink = ConvertHelper.ToBoolean(parameters["AsSymlink"]),
                                                 RawParameters = parameters,
                                             };

            // Runs only after ContextID and Context are set, because the expansion depends on
            // both; an Article it may resolve is not copied into the result.
            ContextInfo contextInfo = ContextInfoHelper.ExpandContextInfo(result.ContextID, result.Context);
            result.Column = contextInfo.Column;
            result.Paragraph = contextInfo.Paragraph;
            result.Container = contextInfo.Container;

            return result;
        }
    }
}
