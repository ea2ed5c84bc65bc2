/*
 * Opens the modal page values dialog for a page and reports whether the user confirmed it with OK.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.PageEdit
{
    using System.Windows.Forms;
    using global::NorvoFen.RuntimeBase.Configuration;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using global::NorvoFen.Main.AppHost;
    using global::NorvoFen.Main.Pages.Edit;
    using global::SolsaRel.General.UIUpdating;

    internal sealed class PageEditController
    {
        #region Felder
        private readonly IUpdateUI _owner;
        #endregion

        #region Konstruktoren
        public PageEditController(IUpdateUI owner)
        {
            _owner = owner;
        }
        #endregion

        #region Methoden
        public bool EditPageValues(WebPage page)
        {
            var res = doEditPageValues(page);
            // Any result other than OK gives false, including the Cancel returned for a page
            // without a style.
            return res == DialogResult.OK;
        }

        /// <summary>
        /// A page without an ArticleStyle gets an information box and Cancel before any access
        /// check is made. Otherwise the dialog is initialized, given CheckApplyBorder and shown
        /// over the active form inside the edit access scope, then disposed once it closes.
        /// </summary>
        private static DialogResult doEditPageValues(WebPage page)
        {
            if (page.ArticleStyle == null)
            {
                MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), "Diese Seite kann nicht bearbeitet werden.", RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return DialogResult.Cancel;
            }


            using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, page))
            {
                var view = MainHost.GetIntelligentActiveForm();

                using (var form = new PageValuesEditForm())
                {
                    form.Initialize(page);
                    form.CheckApplyBorder();
                    return form.DoShowDialog(view);
                }
            }
        }
        #endregion
    }
}
