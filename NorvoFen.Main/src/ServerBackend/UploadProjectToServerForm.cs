namespace NorvoFen.Main.ServerBackend
{
    using System;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using EltaTor.Tools.Storage;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeGui.ExtendedControls;
    using NorvoFen.ExtendedControls.Core;

    /// <summary>
    /// Asks, before the first upload of the project to its server backend, for the e-mail address
    /// the backend sends the download credentials of the project to (its primary address).
    /// </summary>
    public class UploadProjectToServerForm
        : DevExpressXtraFormBase
    {
        private static readonly Regex EMailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        private MyLabelControl labelControl1;
        private MyTextEdit eMailTextBox;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;

        public UploadProjectToServerForm()
        {
            InitializeComponent();
        }

        public string GetEMail()
        {
            return eMailTextBox.Text.Trim();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }

            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                buttonOK.Enabled = EMailPattern.IsMatch(GetEMail());
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            eMailTextBox.Text = PersistanceHelper.RestoreValue("UploadProjectToServerForm.eMailTextBox", eMailTextBox.Text.Trim())?.ToString();
        }

        private void UploadProjectToServerForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            CenterToParent();
            FillItemToControls();
            PerformUpdateUI(null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PersistanceHelper.SaveValue("UploadProjectToServerForm.eMailTextBox", GetEMail());
            DialogResult = DialogResult.OK;
        }

        private void eMailTextBox_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void InitializeComponent()
        {
            labelControl1 = new MyLabelControl();
            eMailTextBox = new MyTextEdit();
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            SuspendLayout();

            labelControl1.Location = new Point(22, 22);
            labelControl1.Size = new Size(436, 40);
            labelControl1.Text = "Bitte geben Sie die E-Mail-Adresse an, an die der Server die Zugangsdaten zum Projekt sendet:";

            eMailTextBox.Location = new Point(22, 70);
            eMailTextBox.Size = new Size(436, 24);
            eMailTextBox.EditValueChanged += eMailTextBox_EditValueChanged;

            buttonOK.Location = new Point(278, 116);
            buttonOK.Size = new Size(87, 26);
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;

            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(371, 116);
            buttonCancel.Size = new Size(87, 26);
            buttonCancel.Text = "Abbrechen";

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(480, 160);
            Controls.Add(labelControl1);
            Controls.Add(eMailTextBox);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UploadProjectToServerForm";
            ShowInTaskbar = false;
            Text = "Projekt auf Server speichern";
            Load += UploadProjectToServerForm_Load;
            ResumeLayout(false);
        }
    }
}
