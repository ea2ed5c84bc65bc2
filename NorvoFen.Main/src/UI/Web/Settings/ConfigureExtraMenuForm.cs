/*
 * Edits three extra menu entries stored as global attributes of the current web project: titles
 * under extramenu_1 to extramenu_3 and links under extramenu_url_1 to extramenu_url_3. On load the
 * form restores its saved window state, centers on its parent and copies the stored values into
 * its text boxes and URL controls. OK writes the trimmed values back before the dialog closes,
 * because the designer gives the OK button an OK dialog result; Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.Main.Properties;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Web.Settings
{
    /// <summary>
    /// The form to configure the extra menu.
    /// </summary>
    public partial class ConfigureExtraMenuForm : FormBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ConfigureExtraMenuForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fill the item into the controls.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();
            // The current host is cast to the business-logic host type to reach its web project,
            // so the cast throws if the running host is of another type.
            WebProject webProject = ((NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host)Host.Current).WebProject;

            this.name1TextBox.Text = webProject.AttributeManager.GetGlobalAttribute("extramenu_1");
            this.name2TextBox.Text = webProject.AttributeManager.GetGlobalAttribute("extramenu_2");
            this.name3TextBox.Text = webProject.AttributeManager.GetGlobalAttribute("extramenu_3");

            this.url1Control.Url = webProject.AttributeManager.GetGlobalAttribute("extramenu_url_1");
            this.url2Control.Url = webProject.AttributeManager.GetGlobalAttribute("extramenu_url_2");
            this.url3Control.Url = webProject.AttributeManager.GetGlobalAttribute("extramenu_url_3");
        }

        /// <summary>
        /// Fill the control values into the item
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            WebProject webProject = ((NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host)Host.Current).WebProject;

            // Titles are trimmed before storing, so "  Shop " becomes "Shop" and a blank box
            // stores an empty string.
            webProject.AttributeManager.SetGlobalAttribute(
                "extramenu_1",
                this.name1TextBox.Text.Trim(),
                Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            webProject.AttributeManager.SetGlobalAttribute(
                "extramenu_2",
                this.name2TextBox.Text.Trim(),
                Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            webProject.AttributeManager.SetGlobalAttribute(
                "extramenu_3",
                this.name3TextBox.Text.Trim(),
                Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);

            // A null URL from the control is stored as an empty string, which avoids calling Trim
            // on null; titles need no such check because a TextBox's Text is never null.
            webProject.AttributeManager.SetGlobalAttribute(
                "extramenu_url_1",
                this.url1Control.Url == null ? string.Empty : this.url1Control.Url.Trim(),
                Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            webProject.AttributeManager.SetGlobalAttribute(
                "extramenu_url_2",
                this.url2Control.Url == null ? string.Empty : this.url2Control.Url.Trim(),
                Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            webProject.AttributeManager.SetGlobalAttribute(
                "extramenu_url_3",
                this.url3Control.Url == null ? string.Empty : this.url3Control.Url.Trim(),
                Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
        }

        /// <summary>
        /// Handle the OK button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // This handler runs before the OK dialog result closes the form, so values are saved
            // only on OK, not on Cancel or Escape.
            FillControlsToItem();
        }

        private void ConfigureExtraMenuForm_Load(object sender, EventArgs e)
        {
            PersistanceHelper.RestoreState(this);
            // Centering after the restore means the centered position replaces any restored
            // location.
            this.CenterToParent();
            InitiallyFillLists();
            // The stored values are loaded after the lists are filled and before UpdateUI runs.
            FillItemToControls();
            UpdateUI();
        }

        private void ConfigureExtraMenuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, whether by OK, Cancel or the window's close box, so the
            // window state is kept either way.
            PersistanceHelper.SaveState(this);
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }
    }
}
