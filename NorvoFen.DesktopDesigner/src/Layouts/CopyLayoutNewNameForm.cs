/*
 * Dialog that asks for a name and a description for a copy of a layout. Initialize must store the
 * source layout before the form loads, because the Load handler fills the fields from it: the
 * read-only box gets the current name, and the new-name box gets a suggested name that is not yet
 * taken. Each text change reruns DoUpdateUI, which enables OK only for a usable name. Callers read
 * the trimmed results through NewName and NewDescription.
 */
namespace NorvoFen.DesktopDesigner.UI.Layouts
{
    using System;
    using System.Windows.Forms;
    using Zeta.EnterpriseLibrary.Windows.Persistance;
    using NorvoFen.DesktopDesigner.Properties;
    using NorvoFen.RuntimeBusinessLogic.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
    using NorvoFen.RuntimeGui.BaseControls;
    using NorvoFen.RuntimeGui.Code.UIUpdating;

    using SR = NorvoFen.DesktopDesigner.Properties.Resources;

    public partial class CopyLayoutNewNameForm : DevExpressXtraFormBase
    {
        private Layout _layout;        

        public CopyLayoutNewNameForm()
        {
            InitializeComponent();
        }

        public void Initialize(Layout layout)
        {
            _layout = layout;
        }

        public bool GlobalClone
        {
            get { return false; }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // OK is enabled only when the trimmed name is non-blank, differs from the source
                // layout's name ignoring case, and is not taken by another layout. For example,
                // with source "Main", typing " main " trims to "main", which matches, so OK stays
                // disabled.
                this.buttonOK.Enabled =
                    !string.IsNullOrEmpty(this.newNameTextBox.Text)
                    &&
                    this.newNameTextBox.Text.Trim().Length > 0                    
                    &&
                    String.Compare(this.newNameTextBox.Text.Trim(), _layout.Configuration.LayoutName, true) != 0
                    &&
                    !Host.LayoutManager.ExistsLayoutWithName(this.newNameTextBox.Text.Trim());
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.currentLayoutNameTextBox.Text = _layout.Configuration.LayoutName;
            this.newNameTextBox.Text = 
                string.Format(SR.SR_CopyLayoutNewNameForm_InitiallyFillLists_CopyOf, _layout.Configuration.LayoutName);

            // When the first suggestion is taken, numbered variants 1 through 19 are tried in turn
            // and the first free one is kept. If all 19 exist, the box is emptied, which leaves OK
            // disabled until the user types a name.
            if (Host.LayoutManager.ExistsLayoutWithName(this.newNameTextBox.Text.Trim()))
            {
                for (int nn = 1; nn < 20; ++nn)
                {
                    this.newNameTextBox.Text = 
                        string.Format(SR.SR_CopyLayoutNewNameForm_InitiallyFillLists_CopyOf2, nn, _layout.Configuration.LayoutName);

                    if (!Host.LayoutManager.ExistsLayoutWithName(this.newNameTextBox.Text.Trim()))
                    {
                        return;
                    }
                }

                this.newNameTextBox.Text = string.Empty;
            }
        }

        public string NewName
        {
            get
            {
                return this.newNameTextBox.Text.Trim();
            }
        }

        public string NewDescription
        {
            get
            {
                return this.newDescriptionTextBox.Text.Trim();
            }
        }

        private void CopyLayoutNewNameForm_Load(object sender, EventArgs e)
        {
            // Saved window state is restored before centering, and the fields are filled before
            // PerformUpdateUI, so the OK check sees the suggested name.
            PersistanceHelper.RestoreState(this);
            CenterToParent();            

            InitiallyFillLists();
            FillItemToControls();

            PerformUpdateUI();
        }

        private void CopyLayoutNewNameForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }

        private void newNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }
    }
}
