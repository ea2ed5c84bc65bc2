using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromComputer
{
    public partial class HighLevelSelectionFromComputer
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            this.filterTimer = new Timer(this.components);
            this.myPanelControl1 = new MyPanelControl();
            this.filterTextBox = new MyButtonEdit();
            this.selectionControl = new ImageSelectionFromComputerAlternativeControl();
            ((ISupportInitialize)(this.myPanelControl1)).BeginInit();
            this.myPanelControl1.SuspendLayout();
            ((ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // myPanelControl1
            // 
            this.myPanelControl1.Appearance.BackColor = Color.Transparent;
            this.myPanelControl1.Appearance.Options.UseBackColor = true;
            this.myPanelControl1.BorderStyle = BorderStyles.NoBorder;
            this.myPanelControl1.Controls.Add(this.filterTextBox);
            this.myPanelControl1.Dock = DockStyle.Bottom;
            this.myPanelControl1.Location = new Point(0, 377);
            this.myPanelControl1.Name = "myPanelControl1";
            this.myPanelControl1.Size = new Size(646, 39);
            this.myPanelControl1.TabIndex = 1;
            // 
            // filterTextBox
            // 
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Dock = DockStyle.Bottom;
            this.filterTextBox.Location = new Point(0, 9);
            this.filterTextBox.Margin = new Padding(0, 9, 0, 0);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            this.filterTextBox.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, "Löschen", null, null, true)});
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Size = new Size(646, 30);
            this.filterTextBox.TabIndex = 0;
            this.filterTextBox.ButtonClick += new ButtonPressedEventHandler(this.filterTextBox_ButtonClick);
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // selectionControl
            // 
            this.selectionControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.selectionControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.selectionControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.selectionControl.Appearance.Options.UseBackColor = true;
            this.selectionControl.Appearance.Options.UseFont = true;
            this.selectionControl.Appearance.Options.UseForeColor = true;
            this.selectionControl.Dock = DockStyle.Fill;
            this.selectionControl.Location = new Point(0, 0);
            this.selectionControl.Name = "selectionControl";
            this.selectionControl.Padding = new Padding(1);
            this.selectionControl.Size = new Size(646, 377);
            this.selectionControl.TabIndex = 0;
            // 
            // HighLevelSelectionFromComputer
            // 
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.selectionControl);
            this.Controls.Add(this.myPanelControl1);
            this.Name = "HighLevelSelectionFromComputer";
            this.Size = new Size(646, 416);
            this.Load += new System.EventHandler(this.HighLevelSelectionFromComputer_Load);
            ((ISupportInitialize)(this.myPanelControl1)).EndInit();
            this.myPanelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.filterTextBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Timer filterTimer;
        private ImageSelectionFromComputerAlternativeControl selectionControl;
        private MyPanelControl myPanelControl1;
        private MyButtonEdit filterTextBox;
    }
}
