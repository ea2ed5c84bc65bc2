/*
 * Decides whether a paragraph can be edited and, if so, shows the paragraph edit dialog inside an
 * edit access check on the paragraph's page. A paragraph is editable when it or its container has
 * a style, or else when any of three layout flags is set. Otherwise an information box is shown
 * and Cancel is returned.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphEdit
{
    using System.Windows.Forms;
    using global::NorvoFen.RuntimeBase.Configuration;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
    using global::NorvoFen.Main.AppHost;
    using global::NorvoFen.Main.Articles.ParagraphAndColumns;
    using global::NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
    using global::SolsaRel.General.UIUpdating;

    internal sealed class ParagraphEditController
    {
        #region Felder
        private readonly IUpdateUI _owner;
        #endregion

        #region Konstruktoren
        public ParagraphEditController(IUpdateUI owner)
        {
            _owner = owner;
        }
        #endregion

        #region Methoden
        public bool EditParagraph(WebParagraph paragraph)
        {
            var res = doEditParagraph(paragraph);
            return res == DialogResult.OK;
        }

        public static bool CanEditParagraph(WebParagraph paragraph)
        {

            if (paragraph == null)
                return false;

            // Either the paragraph's own ArticleStyle or its container's style counts. A missing
            // container leaves only the paragraph's own style to decide.
            bool canEdit = paragraph.ArticleStyle != null || paragraph?.Container?.ArticleStyle != null;

            if (!canEdit)
            {
                var layout = paragraph != null ? paragraph.WebProject.GetLayout() : null;
                // Without a style, any one of CanParagraphCss, CanContainerCss or CanContainer in
                // the layout configuration is enough. With no layout the result stays false.
                if (layout != null)
                    canEdit = (layout.Configuration.CanParagraphCss || layout.Configuration.CanContainerCss || layout.Configuration.CanContainer);
            }

            return canEdit;
        }

        private static DialogResult doEditParagraph(WebParagraph paragraph)
        {
            // The dialog path always returns, so the message below appears only when
            // CanEditParagraph is false.
            if (CanEditParagraph(paragraph))
            {
                using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, paragraph.Page))
                {
                    var view = MainHost.GetIntelligentActiveForm();

                    using (var form = new ParagraphEditForm())
                    {
                        form.Initialize(paragraph);
                        form.CheckApplyBorder();
                        return form.DoShowDialog(view);
                    }
                }
            }

            MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), "Diese Reihe kann nicht bearbeitet werden.", RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return DialogResult.Cancel;
        }
        #endregion
    }
}
