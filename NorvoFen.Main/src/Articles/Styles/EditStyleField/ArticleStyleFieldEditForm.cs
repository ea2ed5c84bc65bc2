/*
 * A modal dialog that edits one style field definition through a property grid. The caller passes
 * the definition to Initialize before the form loads. The Load handler then sets the title from
 * the field type and binds the definition's grid provider to the grid. It also shows an info icon
 * with a tooltip when the provider has internal information, and resizes the form to fit the grid
 * rows. Each cell edit reruns DoUpdateUI, which enables OK only for a non-blank Name. OK writes
 * the controls back and validates, keeping the dialog open when validation fails.
 */
namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyleField {
    using AppHost;
    using DevExpress.Utils;
    using DevExpress.XtraVerticalGrid.Internal;
    using RuntimeBase.App;
    using RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
    using RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
    using RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitionsGridProvider.Base;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using NorvoFen.ExtendedControls.Core.General;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPropertyGrid;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;

    public class ArticleStyleFieldEditForm : DevExpressXtraFormBase {
        #region private members

        /// <summary>
        /// Set only by Initialize. InitiallyFillLists and FillItemToControls both read it during
        /// Load, so Initialize must run before the form is shown.
        /// </summary>
        private WebStyleFieldDefinitionBase _fieldDef;
        /// <summary>
        /// When true, DoUpdateUI hides the grid's "Name" row on every update.
        /// </summary>
        private bool _isForAttributeMode;
        /// <summary>
        /// Created in InitiallyFillLists before FillItemToControls uses it, and disposed in Dispose
        /// because it is not in the components container.
        /// </summary>
        private MyToolTipController _toolTipController;

        private IContainer components;
        private MySimpleButton CmdOK;
        private MySimpleButton CmdCancel;
        private MyPanelControl panel1;
        private MyPropertyGridControl propertyGrid1;
        private FormBottomPanel formBottomPanel1;
        private MyInfoSmallPictureBox defaultsInfoPictureBox;

        #endregion private members

        #region constructors

        public ArticleStyleFieldEditForm() {
            InitializeComponent();
            if (!DesignMode) {
                // The picture box's own tooltip is switched off at run time; checkSetInfoToolTip
                // attaches one through _toolTipController instead.
                defaultsInfoPictureBox.EnableOwnToolTip = false;
                defaultsInfoPictureBox.BackColor = SkinHelper.DialogFooterBackgroundColor;
            }
        }

        #endregion constructors

        #region public override void DoUpdateUI(UpdateUIInformation information)

        public override void DoUpdateUI(UpdateUIInformation information) {
            if (DesignMode || AppHost.MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // Relies on FillItemToControls having already put the field's grid provider into
            // SelectedObject.
            var control = (StyleFieldDefinitionPropertyGridProviderBase)propertyGrid1.SelectedObject;
            // A Name of null, empty or only spaces, such as "  ", disables OK.
            CmdOK.Enabled = !string.IsNullOrWhiteSpace(control.Name);
            if (_isForAttributeMode) {
                // The lookup can return null when the grid has no "Name" row, and then nothing is
                // hidden.
                var row = propertyGrid1.GetRowByFieldName("Name");
                if (row != null) {
                    row.Visible = false;
                }
            }
        }

        #endregion public override void DoUpdateUI(UpdateUIInformation information)

        #region protected override void InitiallyFillLists()

        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();
            // Replaces the designer's default caption with the title found on the field type's
            // information attribute.
            Text = StyleFieldTypeInformationAttribute.Get(_fieldDef.FieldType).TypeTitle;
            _toolTipController = CreateToolTipController();
        }

        #endregion protected override void InitiallyFillLists()

        #region public static MyToolTipController CreateToolTipController()

        public static MyToolTipController CreateToolTipController() {
            // Tooltips render HTML, appear with no delay and stay up for int.MaxValue
            // milliseconds. The method is public static so other forms can build the same
            // controller.
            return new MyToolTipController { AllowHtmlText = true, AutoPopDelay = int.MaxValue, ReshowDelay = 0, InitialDelay = 0 };
        }

        #endregion public static MyToolTipController CreateToolTipController()

        #region protected override void FillItemToControls()

        protected override void FillItemToControls() {
            base.FillItemToControls();
            var gridProvider = _fieldDef.PropertyGridProvider;
            propertyGrid1.SelectedObject = gridProvider;
            // Root categories are shown only when the provider asks for groups.
            propertyGrid1.OptionsView.ShowRootCategories = gridProvider.ShowGroups;
            checkSetInfoToolTip(gridProvider.InternalInformation);
            // The form is resized before centering, so CenterToParent works with the final height.
            setBestSize();
            CenterToParent();
        }

        /// <summary>
        /// Null or blank text hides the info icon; any other text is wrapped as a single
        /// HTML-enabled item in a super tooltip.
        /// </summary>
        private void checkSetInfoToolTip(string infos) {
            if (string.IsNullOrWhiteSpace(infos)) {
                defaultsInfoPictureBox.Visible = false;
                return;
            }
            defaultsInfoPictureBox.Visible = true;
            var tooltip = new SuperToolTip { AllowHtmlText = DefaultBoolean.True };
            tooltip.Items.Add(new ToolTipItem {
                AllowHtmlText = DefaultBoolean.True,
                Text = infos
            });
            _toolTipController.SetSuperTip(defaultsInfoPictureBox, tooltip);
        }

        #endregion protected override void FillItemToControls()

        #region public void Initialize(WebStyleFieldDefinitionBase fieldDef, bool isForAttributeMode)

        public void Initialize(WebStyleFieldDefinitionBase fieldDef, bool isForAttributeMode) {
            _fieldDef = fieldDef;
            _isForAttributeMode = isForAttributeMode;
        }

        #endregion public void Initialize(WebStyleFieldDefinitionBase fieldDef, bool isForAttributeMode)

        #region private void StyleFieldEditForm_Load(object sender, EventArgs e)

        /// <summary>
        /// The order matters. InitiallyFillLists creates the tooltip controller that
        /// FillItemToControls needs, and PerformUpdateUI needs the grid's selected object set by
        /// FillItemToControls.
        /// </summary>
        private void StyleFieldEditForm_Load(object sender, EventArgs e) {
            if (DesignMode) return;
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
        }

        #endregion private void StyleFieldEditForm_Load(object sender, EventArgs e)

        #region private void cmdOK_Click(object sender, EventArgs e)

        /// <summary>
        /// The button's DialogResult.OK would close the dialog. On a ValidationException, setting
        /// None keeps the dialog open before the exception is rethrown. Other exceptions leave
        /// DialogResult unchanged.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e) {
            try {
                FillControlsToItem();
                _fieldDef.Validate();
            } catch (ValidationException) {
                DialogResult = DialogResult.None;
                throw;
            }
        }

        #endregion private void cmdOK_Click(object sender, EventArgs e)

        #region private void propertyGrid1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)

        /// <summary>
        /// Re-evaluates OK enablement and the Name row's visibility after every edit.
        /// </summary>
        private void propertyGrid1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e) {
            PerformUpdateUI();
        }

        #endregion private void propertyGrid1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)

        #region private void setBestSize()

        /// <summary>
        /// The form height changes by the gap between the grid's current height and its content
        /// height plus 4. For example, a grid height of 492 with rows summing to 200 gives a best
        /// height of 204 and a delta of 288, so the form shrinks by 288. If the rows need more
        /// room, delta is negative and the form grows.
        /// </summary>
        private void setBestSize() {
            var gridHeight = propertyGrid1.Height;
            var gridBestHeight = getGridBestSize(propertyGrid1) + 4;
            var delta = gridHeight - gridBestHeight;
            Height = Height - delta;
        }

        #endregion private void setBestSize()

        #region getGridBestSize()

        /// <summary>
        /// Reads the grid's non-public AutoHeights store and its "autoHeights" hashtable by name.
        /// It then sums each cached row height, using 0 when a row has no value, plus 1 per row.
        /// For example, three rows of 24 give 75. Only rows present in that cache are counted.
        /// </summary>
        private static int getGridBestSize(DevExpress.XtraVerticalGrid.VGridControlBase control) {
            var autoHeightsStore = control.GetProperty<AutoHeightsStore>("AutoHeights");
            var autoHeightsHashtable = autoHeightsStore.GetField<System.Collections.Hashtable>("autoHeights");
            var autoHeightsRows = autoHeightsHashtable.Keys.Cast<DevExpress.XtraVerticalGrid.Rows.BaseRow>();
            return autoHeightsRows.Sum(baseRow => autoHeightsStore[baseRow].GetValueOrDefault() + 1);
        }

        #endregion getGridBestSize()

        #region private void propertyGrid1_CustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e)

        private void propertyGrid1_CustomPropertyDescriptors(object sender, DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs e) {
            // Only traces the source of each descriptor request; the descriptors themselves are
            // left unchanged.
            Trace.TraceInformation(e.Source.ToString());
        }

        #endregion private void propertyGrid1_CustomPropertyDescriptors(object sender, DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs e)

        #region protected override void Dispose(bool disposing)

        protected override void Dispose(bool disposing) {
            if (disposing && _toolTipController != null) {
                _toolTipController.Dispose();
            }
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion protected override void Dispose(bool disposing)

        #region private void InitializeComponent()

        /// <summary>
        /// Designer layout. CmdOK is the AcceptButton and carries DialogResult.OK, and CmdCancel is
        /// the CancelButton. The info icon sits at the left of the bottom panel.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(ArticleStyleFieldEditForm));
            CmdOK = new MySimpleButton();
            CmdCancel = new MySimpleButton();
            propertyGrid1 = new MyPropertyGridControl();
            panel1 = new MyPanelControl();
            formBottomPanel1 = new FormBottomPanel();
            defaultsInfoPictureBox = new MyInfoSmallPictureBox();
            ((ISupportInitialize)propertyGrid1).BeginInit();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)defaultsInfoPictureBox).BeginInit();
            SuspendLayout();
            //
            // CmdOK
            //
            CmdOK.AllowGlyphSkinning = DefaultBoolean.True;
            CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            CmdOK.Appearance.Options.UseFont = true;
            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.ImeMode = ImeMode.NoControl;
            CmdOK.InternalCaptionOffset = new Point(0, 0);
            CmdOK.InternalImageOffset = new Point(0, 0);
            CmdOK.Location = new Point(289, 8);
            CmdOK.Name = "CmdOK";
            CmdOK.Size = new Size(93, 28);
            CmdOK.TabIndex = 3;
            CmdOK.Text = "OK";
            CmdOK.WantDrawFocusRectangle = true;
            CmdOK.Click += cmdOK_Click;
            //
            // CmdCancel
            //
            CmdCancel.AllowGlyphSkinning = DefaultBoolean.True;
            CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            CmdCancel.Appearance.Options.UseFont = true;
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.ImeMode = ImeMode.NoControl;
            CmdCancel.InternalCaptionOffset = new Point(0, 0);
            CmdCancel.InternalImageOffset = new Point(0, 0);
            CmdCancel.Location = new Point(387, 8);
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new Size(93, 28);
            CmdCancel.TabIndex = 4;
            CmdCancel.Text = "Abbrechen";
            CmdCancel.WantDrawFocusRectangle = true;
            //
            // propertyGrid1
            //
            propertyGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            propertyGrid1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            propertyGrid1.Location = new Point(16, 16);
            propertyGrid1.Name = "propertyGrid1";
            propertyGrid1.OptionsBehavior.ResizeRowHeaders = false;
            propertyGrid1.OptionsView.ShowButtons = false;
            propertyGrid1.RecordWidth = 80;
            propertyGrid1.RowHeaderWidth = 120;
            propertyGrid1.Size = new Size(462, 492);
            propertyGrid1.TabIndex = 2;
            propertyGrid1.CustomPropertyDescriptors += propertyGrid1_CustomPropertyDescriptors;
            propertyGrid1.CellValueChanged += propertyGrid1_CellValueChanged;
            //
            // panel1
            //
            panel1.Appearance.BackColor = Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(propertyGrid1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(16);
            panel1.Size = new Size(494, 524);
            panel1.TabIndex = 0;
            //
            // formBottomPanel1
            //
            formBottomPanel1.Controls.Add(defaultsInfoPictureBox);
            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Controls.Add(CmdOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 524);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(494, 44);
            formBottomPanel1.TabIndex = 6;
            //
            // defaultsInfoPictureBox
            //
            defaultsInfoPictureBox.Cursor = Cursors.Help;
            defaultsInfoPictureBox.EnableOwnToolTip = true;
            defaultsInfoPictureBox.Image = (Image)resources.GetObject("defaultsInfoPictureBox.Image");
            defaultsInfoPictureBox.ImageColor = Color.FromArgb(74, 79, 87);
            defaultsInfoPictureBox.ImeMode = ImeMode.NoControl;
            defaultsInfoPictureBox.Location = new Point(12, 15);
            defaultsInfoPictureBox.Name = "defaultsInfoPictureBox";
            defaultsInfoPictureBox.Size = new Size(16, 16);
            defaultsInfoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            defaultsInfoPictureBox.TabIndex = 95;
            defaultsInfoPictureBox.TabStop = false;
            //
            // ArticleStyleFieldEditForm
            //
            AcceptButton = CmdOK;
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = CmdCancel;
            ClientSize = new Size(494, 568);
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ArticleStyleFieldEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Widget-Feld";
            Load += StyleFieldEditForm_Load;
            ((ISupportInitialize)propertyGrid1).EndInit();
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            formBottomPanel1.ResumeLayout(false);
            formBottomPanel1.PerformLayout();
            ((ISupportInitialize)defaultsInfoPictureBox).EndInit();
            ResumeLayout(false);
        }

        #endregion private void InitializeComponent()
    }
}
