/*
 * Modal dialog that hosts a MultiplePageSelectionMainUserControl and passes each lifecycle step on
 * to it. Value exchange, list filling, filling controls and items, and UI updates each run the
 * form's own step and then the same step on the hosted control. The constructor connects the
 * hosted control's NeedUpdateUI request to a refresh of the whole form, and Initialize stores the
 * field definition and fills the lists once. On Load the dialog centres itself, loads item values
 * into the controls and refreshes. OK copies the controls back to the item, and GetValues also
 * computes a SQL filter string from the values it writes.
 */
using DevExpress.Utils;
using System;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MultiplePageSelection
{
    public class MultiplePageSelectionForm : DevExpressXtraFormBase, IGetSetValueArray
    {
        /// <summary>
        /// Guards InitiallyFillLists, which both Initialize and Load call, so lists are filled only
        /// once per form instance.
        /// </summary>
        private bool _listsInitiallyFilled = false;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        private MultiplePageSelectionMainUserControl mainContent;
        private IContainer components = null;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MultiplePageSelectionForm()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                // Lets the hosted control request a refresh of the whole dialog; the lambda
                // ignores its sender and arguments.
                mainContent.NeedUpdateUI += new EventHandler((a, b) =>
                {
                    PerformUpdateUI(null);
                });
                // Runs during construction, before Initialize has set FieldDef, so the hosted
                // control receives the form while its field definition is still unset.
                mainContent.Initialize(this);
            }
        }

        /// <summary>
        /// Definition des Feldes.
        /// </summary>
        public WebStyleFieldDefinitionMultiplePageSelection FieldDef { get; private set; }

        #region IGetSetValueArray Members

        /// <summary>
        /// Wird auf dem Dialog aufgerufen, um die Werte aus dem Parameter in das Formularsteuerelement zu übertragen.
        /// </summary>
        /// <param name="valuesToReadFrom">Quelle für die Werte.</param>
        public  void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            mainContent.SetValues(valuesToReadFrom);
        }

        /// <summary>
        /// Wird auf dem Dialog aufgerufen, um die Werte aus den Formularsteuerelementen zu übertragen.
        /// </summary>
        /// <param name="valuesToWriteTo">Ziel für die Werte.</param>
        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            // The hosted control writes its values first, and the filter calculator is then given
            // that same dictionary; FieldDef must have been set through Initialize, or
            // FieldDef.Name below throws.
            mainContent.GetValues(valuesToWriteTo);
            var d = new WebArticleOverviewFilterCalculator(MainHost.Instance.Project, FieldDef, valuesToWriteTo);
            d.ResetExtendedFieldDefinitions();
            var name = FieldDef.Name;
            // The filter is stored under the field name plus "Filter", for example field "Pages"
            // gives key "PagesFilter", and it overwrites any earlier entry.
            valuesToWriteTo[name + "Filter"] = d.GetSqlFilterCode(null);
        }

        #endregion

        /// <summary>
        /// Überschreibt <see cref="Form"/>.<see cref="Form.DoUpdateUI"/>.
        /// </summary>
        /// <param name="information">Updateinformation.</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is refreshed in the designer or while the host application is exiting.
            if (
                !DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting
                )
            {
                // UuiController decides whether this update request applies; only then does the
                // form refresh itself and then the hosted control.
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    mainContent.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Überschreibt <see cref="Form"/>.<see cref="Form.InitiallyFillLists"/>.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            if (!_listsInitiallyFilled)
            {
                // Set before the fill calls, so a repeated call during filling returns at once.
                _listsInitiallyFilled = true;
                base.InitiallyFillLists();
                mainContent.InitiallyFillLists();
            }
        }

        /// <summary>
        /// Überschreibt <see cref="Form"/>.<see cref="Form.FillControlsToItem"/>.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            mainContent.FillControlsToItem();
        }

        /// <summary>
        /// Überschreibt <see cref="Form"/>.<see cref="Form.FillItemToControls"/>.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            mainContent.FillItemToControls();
        }

        /// <summary>
        /// Initialisiert Steuerelement.
        /// </summary>
        /// <param name="fieldDef">Definiiton des Feldes.</param>
        public void Initialize(WebStyleFieldDefinitionMultiplePageSelection fieldDef)
        {
            FieldDef = fieldDef;
            // Lists are filled immediately, so the later InitiallyFillLists call from Load does
            // nothing for a form that was initialized.
            InitiallyFillLists();
        }

        private void MultiplePageSelectionForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                CenterToParent();
                // Lists are filled before FillItemToControls copies the item values in, and the UI
                // is refreshed last with the loaded state.
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI(null);
            }
        }

        private void MultiplePageSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // A button with a DialogResult has already set the form's result before this
                // handler runs, so resetting it to None keeps the dialog open; the validation
                // exception is then rethrown.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Gibt verwendete Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel and OK carry DialogResult values and are set as CancelButton and AcceptButton, so
        /// Esc and Enter close the dialog with those results, and Enter still runs buttonOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            formBottomPanel1 = new FormBottomPanel();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            panelControl1 = new MyPanelControl();
            mainContent = new MultiplePageSelectionMainUserControl();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 474);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(548, 44);
            formBottomPanel1.TabIndex = 2;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(434, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(335, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(mainContent);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(16);
            panelControl1.Size = new Size(548, 474);
            panelControl1.TabIndex = 3;
            // 
            // mainContent
            // 
            mainContent.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            mainContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            mainContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            mainContent.Appearance.Options.UseBackColor = true;
            mainContent.Appearance.Options.UseFont = true;
            mainContent.Appearance.Options.UseForeColor = true;
            mainContent.AutoScrollPositionX = 0;
            mainContent.AutoScrollPositionY = 0;
            mainContent.Dock = DockStyle.Fill;
            mainContent.Location = new Point(16, 16);
            mainContent.Name = "mainContent";
            mainContent.Size = new Size(516, 442);
            mainContent.TabIndex = 0;
            // 
            // MultiplePageSelectionForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(548, 518);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MultiplePageSelectionForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Seiten auswählen";
            FormClosing += new FormClosingEventHandler(MultiplePageSelectionForm_FormClosing);
            Load += new EventHandler(MultiplePageSelectionForm_Load);
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
