/*
 * A settings panel that shows and edits two flags of the host's current web project: cloud mode
 * and project lock mode, each through a check box. FillItemToControls reloads the project's
 * dynamic settings and copies the flags into the check boxes. FillControlsToItem writes the check
 * box states back to the project's managers. An info icon next to the cloud check box runs the
 * "CloudProject" online command, and the lock check box is hidden when lock mode is not allowed by
 * default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;

namespace NorvoFen.Main.Project.Settings.WebSettings
{
    public class EditWebSettingsCloudControl : DevExpressXtraUserControlBase
    {
        #region Variables

        private EditWebSettingsForm _owner;
        private MySimpleSvgPictureControl mySimpleSvgPictureControl2;
        private MyCheckEdit isProjectLockCheckEdit;
        private MyCheckEdit isCloudProjectCheckEdit;
        private ToolTip toolTip1;
        private IContainer components = null;

        #endregion

        #region Instance Management

        public EditWebSettingsCloudControl()
        {
            InitializeComponent();

            // The lock-mode check runs only at runtime, so the designer never touches
            // ProjectLockManager or the host.
            if (!DesignModeHelper.IsDesignMode)
            {
                if (!ProjectLockManager.DefaultAllowLockMode)
                {
                    isProjectLockCheckEdit.Visible = false;
                    // Unchecking it means a FillControlsToItem call writes false to IsLockMode
                    // while the option is hidden, unless FillItemToControls checks it again first.
                    isProjectLockCheckEdit.Checked = false;
                }
            }
        }

        public void Initialize(EditWebSettingsForm owner)
        {
            _owner = owner;
        }

        #endregion

        #region Protected Getter

        /// <summary>
        /// This is resolved on every access, so it always returns the host's current project rather
        /// than one captured when the control was built.
        /// </summary>
        private static WebProject webProject => MainHost.Instance.Project;

        private static ShopContext shopContext => MainHost.Instance.ShopContext;

        #endregion

        #region Public Overrides

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // UI updates are skipped in the designer, while the application is exiting, and
            // whenever the update controller rejects this update.
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

            }
        }

        #endregion

        #region Protected Overrides

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // These run after the base call and write straight to the project's managers, with no
            // confirmation step.
            webProject.CloudManager.IsCloudMode = isCloudProjectCheckEdit.Checked;
            webProject.ProjectLockManager.IsLockMode = isProjectLockCheckEdit.Checked;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // The reload comes before the two reads so the check boxes show the freshly loaded
            // values.
            webProject.SettingsDynamic.Reload();

            isCloudProjectCheckEdit.Checked = webProject.CloudManager.IsCloudMode;
            // This reads IsProjectLockMode, while FillControlsToItem writes IsLockMode.
            isProjectLockCheckEdit.Checked = webProject.ProjectLockManager.IsProjectLockMode;
        }

        #endregion
        /// <summary>
        /// Wired to the info icon's Click in InitializeComponent, and it passes null as the command
        /// argument.
        /// </summary>
        private void cloudProjectInfoBox_Click(object sender, EventArgs e)
        {
            MainHost.Instance.ExecuteOnlineCommand("CloudProject", null);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cloud check box sits at (0,0) and is 174 wide, the info icon sits at x 181 just to
        /// its right, and the lock check box is placed below at y 23.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(EditWebSettingsCloudControl));
            mySimpleSvgPictureControl2 = new MySimpleSvgPictureControl();
            isProjectLockCheckEdit = new MyCheckEdit();
            isCloudProjectCheckEdit = new MyCheckEdit();
            toolTip1 = new ToolTip(components);
            ((ISupportInitialize)isProjectLockCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)isCloudProjectCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // mySimpleSvgPictureControl2
            // 
            mySimpleSvgPictureControl2.Cursor = Cursors.Hand;
            mySimpleSvgPictureControl2.DrawImageSize = new Size(0, 0);
            mySimpleSvgPictureControl2.ImageBackColor = Color.FromArgb(250, 250, 250);
            mySimpleSvgPictureControl2.ImageForeColor = Color.FromArgb(106, 106, 106);
            mySimpleSvgPictureControl2.Location = new Point(181, 2);
            mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            mySimpleSvgPictureControl2.Size = new Size(16, 16);
            mySimpleSvgPictureControl2.SvgImage = (SvgImage)resources.GetObject("mySimpleSvgPictureControl2.SvgImage");
            mySimpleSvgPictureControl2.TabIndex = 102;
            mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            toolTip1.SetToolTip(mySimpleSvgPictureControl2, "Weitere Informationen");
            mySimpleSvgPictureControl2.Click += cloudProjectInfoBox_Click;
            // 
            // isProjectLockCheckEdit
            // 
            isProjectLockCheckEdit.Location = new Point(0, 23);
            isProjectLockCheckEdit.Name = "isProjectLockCheckEdit";
            isProjectLockCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            isProjectLockCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            isProjectLockCheckEdit.Properties.Appearance.Options.UseFont = true;
            isProjectLockCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            isProjectLockCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            isProjectLockCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            isProjectLockCheckEdit.Properties.AutoWidth = true;
            isProjectLockCheckEdit.Properties.Caption = "Lokale Mehrfachbearbeitung unterbinden";
            isProjectLockCheckEdit.Size = new Size(278, 19);
            isProjectLockCheckEdit.TabIndex = 99;
            // 
            // isCloudProjectCheckEdit
            // 
            isCloudProjectCheckEdit.Location = new Point(0, 0);
            isCloudProjectCheckEdit.Name = "isCloudProjectCheckEdit";
            isCloudProjectCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            isCloudProjectCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            isCloudProjectCheckEdit.Properties.Appearance.Options.UseFont = true;
            isCloudProjectCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            isCloudProjectCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            isCloudProjectCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            isCloudProjectCheckEdit.Properties.AutoWidth = true;
            isCloudProjectCheckEdit.Properties.Caption = "Als Cloud-Projekt öffnen";
            isCloudProjectCheckEdit.Size = new Size(174, 19);
            isCloudProjectCheckEdit.TabIndex = 98;
            // 
            // EditWebSettingsCloudControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(mySimpleSvgPictureControl2);
            Controls.Add(isProjectLockCheckEdit);
            Controls.Add(isCloudProjectCheckEdit);
            Name = "EditWebSettingsCloudControl";
            Size = new Size(352, 154);
            ((ISupportInitialize)isProjectLockCheckEdit.Properties).EndInit();
            ((ISupportInitialize)isCloudProjectCheckEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
