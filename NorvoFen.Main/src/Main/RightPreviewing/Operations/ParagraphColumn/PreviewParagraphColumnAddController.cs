/*
 * Turns the parameter dictionary of a paragraph-column request from the preview into a
 * ParagraphColumnAddInformation. Parse mirrors the paragraph variant step for step; it differs in
 * the result type and in using ArticleAddContext.Column as the fallback context. The column,
 * paragraph and container are then filled in through ContextInfoHelper. The constructor only
 * stores the owner, which the static Parse does not use.
 */
using JetBrains.Annotations;

using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph;
using EltaTor.Common;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.ParagraphColumn
{
    /// <summary>
    /// Verarbeitet Paragraph-Column-Frontend-Anforderungen.
    /// </summary>
    internal sealed class PreviewParagraphColumnAddController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphColumnAddController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary />
        public static ParagraphColumnAddInformation Parse([NotNull] StringStringDictionary parameters)
        {
            // The cast requires the application's main form to be a MainForm; the selected page is
            // taken from its page tree at the moment of parsing.
            MainForm mainForm = (MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm;

            // ToEnum is given Column as the fallback for Context and Bottom for Direction, and
            // RawParameters keeps the full dictionary next to the parsed values.
            ParagraphColumnAddInformation result = new ParagraphColumnAddInformation
                                                   {
                                                       Page = mainForm.PageTreeControl.TreeView.SelectedPage,
                                                       AreaName = parameters["AreaName"],
                                                       Context = ConvertHelper.ToEnum(parameters["Context"], ArticleAddContext.Column),
                                                       ContextID = ConvertHelper.ToInt32(parameters["ID"]),
                                                       Direction = ConvertHelper.ToEnum(parameters["Direction"], ArticleAddDirection.Bottom),
                                                       AsSymlink = ConvertHelper.ToBoolean(parameters["AsSymlink"]),
                                                       RawParameters = parameters,
                                                   };

            // Needs ContextID and Context to be set first; for the Column context the expansion
            // yields the column together with its paragraph and container, while any Article stays
            // out of the result.
            ContextInfo contextInfo = ContextInfoHelper.ExpandContextInfo(result.ContextID, result.Context);
            result.Column = contextInfo.Column;
            result.Paragraph = contextInfo.Paragraph;
            result.Container = contextInfo.Container;

            return result;
        }
    }
}
