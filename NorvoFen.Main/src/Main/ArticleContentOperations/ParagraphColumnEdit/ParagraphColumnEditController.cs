/*
 * Decides whether a paragraph column can be edited and, if so, shows the column edit dialog inside
 * an edit access check on the column's page. A column is editable when it has an ArticleStyle, or
 * else when the layout's CanParagraphColumnCss setting allows it. Any other case ends in an
 * information box and Cancel.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumnEdit
{
    using System.Windows.Forms;
    using global::NorvoFen.RuntimeBase.Configuration;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
    using global::NorvoFen.Main.AppHost;
    using global::NorvoFen.Main.Articles.ParagraphAndColumns;
    using global::NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
    using global::SolsaRel.General.UIUpdating;

    internal sealed class ParagraphColumnEditController
    {
        #region Felder
        private readonly IUpdateUI _owner;
        #endregion

        #region Konstruktoren
        public ParagraphColumnEditController(IUpdateUI owner)
        {
            _owner = owner;
        }
        #endregion

        #region Methoden
        public bool EditParagraphColumn(WebParagraphColumn paragraphColumn)
        {
            var res = doEditParagraphColumn(paragraphColumn);
            // True only when the dialog closes with OK.
            return res == DialogResult.OK;
        }

        /// <summary>
        /// Examples: null gives false. A column with a style gives true without consulting the
        /// layout. A column without a style gives the layout flag, or false when its project or
        /// layout is null.
        /// </summary>
        public static bool CanEditParagraphColumn(WebParagraphColumn paragraphColumn)
        {
            if (paragraphColumn == null)
                return false;

            bool canEdit = paragraphColumn.ArticleStyle != null;

            if (!canEdit)
            {
                var layout = paragraphColumn?.WebProject?.GetLayout();
                if (layout != null)
                    canEdit = layout.Configuration.CanParagraphColumnCss;
            }

            return canEdit;
        }

        private static DialogResult doEditParagraphColumn(WebParagraphColumn paragraphColumn)
        {
            // Both paths inside this block return, so the message below is reached only when
            // CanEditParagraphColumn is false.
            if (CanEditParagraphColumn(paragraphColumn))
            {
                using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, paragraphColumn.Page))
                {
                    var view = MainHost.GetIntelligentActiveForm();

                    using (var form = new ParagraphColumnEditForm())
                    {
                        form.Initialize(paragraphColumn);
                        form.CheckApplyBorder();
                        return form.DoShowDialog(view);
                    }
                }
            }

            MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), "Diese Spalte kann nicht bearbeitet werden.", RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return DialogResult.Cancel;
        }
        #endregion
    }
}
