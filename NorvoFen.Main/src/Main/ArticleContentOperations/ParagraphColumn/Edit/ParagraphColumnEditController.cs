/*
 * Opens the paragraph-column edit dialog when the column has an article style and the project
 * layout allows column CSS; otherwise it shows an information message. On OK the owner is refilled
 * if it is an article list, and the caller gets true.
 */
using System.Windows.Forms;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ParagraphAndColumns;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using SolsaRel.Base;
using SolsaRel.General.UIUpdating;



namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Edit
    {
    internal sealed class ParagraphColumnEditController
        {
    private readonly IUpdateUI _owner;



    public ParagraphColumnEditController(IUpdateUI owner)
            {
            _owner = owner;
            }



    public bool EditParagraphColumn(WebParagraphColumn paragraphColumn)
            {
            var dlgRes = doEditParagraphColumn(paragraphColumn);
            var doApply = dlgRes == DialogResult.OK;

            // The as-cast yields null for any other owner type, so those owners are not refreshed.
            if (doApply)
                {
                (_owner as AreaArticleListUserControl)?.Refill(null, true);
                }

            return doApply;
            }



    public static bool CanEditParagraphColumn(WebParagraphColumn paragraphColumn)
            {
            if (paragraphColumn == null)
                {
                return false;
                }

            // The == true comparison turns a null WebProject or layout into false instead of an
            // exception.
            return paragraphColumn.ArticleStyle != null &&
                   paragraphColumn.WebProject?.GetLayout()?.Configuration.CanParagraphColumnCss == true;
            }



    private static DialogResult doEditParagraphColumn(WebParagraphColumn paragraphColumn)
            {
            if (CanEditParagraphColumn(paragraphColumn))
                {
                // Access for the column's page is checked against the main host's current project,
                // not the column's own WebProject.
                using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, paragraphColumn.Page))
                    {
                    var ownerFrm = MainHost.GetIntelligentActiveForm();

                    using (var frm = new ParagraphColumnEditForm())
                        {
                        // The form is initialized with the column before CheckApplyBorder runs and
                        // the dialog is shown. It is disposed once DoShowDialog returns its
                        // result.
                        frm.Initialize(paragraphColumn);

                        frm.CheckApplyBorder();

                        return frm.DoShowDialog(ownerFrm);
                        }
                    }
                }
            else
                {
                MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), "Diese Spalte kann nicht bearbeitet werden.",
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cancel makes EditParagraphColumn return false and skip the refill.
                return DialogResult.Cancel;
                }
            }
        }
    }
