/*
 * Opens the page-values editor for a page and reports whether the user confirmed it. A page
 * without an ArticleStyle only gets an informational message and counts as canceled; otherwise the
 * form is shown inside an edit-access check for the page.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.EditValues;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ContentOperations.Page.Edit
{
    internal sealed class PageEditController
    {
        private readonly IUpdateUI _owner;

        public PageEditController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// True only when the dialog returned OK; the message-box path returns Cancel and so gives
        /// false.
        /// </summary>
        public bool EditPageValues(WebPage page)
        {
            DialogResult result = doEditPageValues(page);
            return (result == DialogResult.OK);
        }

        private static DialogResult doEditPageValues(WebPage page)
        {
            // The comparison with null! checks for a missing style even though the property's type
            // is not nullable.
            if (page.ArticleStyle == null!)
            {
                MainHost.Instance.MessageBoxShow(
                    MainHost.GetIntelligentActiveForm(),
                    "Diese Seite kann nicht bearbeitet werden.",
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                return DialogResult.Cancel;
            }

            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, page))
            {
                // The active form is taken inside the access scope and becomes the dialog's owner.
                Control activeForm = MainHost.GetIntelligentActiveForm();

                using (var form = new PageValuesEditForm())
                {
                    form.Initialize(page);

                    // Runs after Initialize, so the form has been set up from the page before the
                    // border is checked.
                    form.CheckApplyBorder();
                    return form.DoShowDialog(activeForm);
                }
            } // IDisposable Scope.
        }
    }
}
