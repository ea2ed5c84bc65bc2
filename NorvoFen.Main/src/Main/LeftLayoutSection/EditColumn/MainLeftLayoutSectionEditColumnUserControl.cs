/*
 * Edits one layout column: a CSS class box, an inline CSS box, and an embedded surface editor
 * (columnTempControl) that exchanges the column's field values. The constructor either wires the
 * CSS boxes for change notification or removes them and locks the height to the editor's bottom.
 * DoInitialize connects the editor to Information.Column on first use and reconnects it
 * afterwards, then FillItemToControls pushes column values into the controls; FillControlsToItem
 * writes trimmed CSS text and editor data back and notifies MainLayoutControl. The control serves
 * as its own dynamic dialog owner and live name/value storage, with lookups served from the
 * editor's controls. Height switches between a collapsed size (bottom of the column label) and an
 * expanded size that is known only after the editor reports an adjusted height.
 */
namespace NorvoFen.Main.Main.LeftLayoutSection.EditColumn {
    using System;
    using System.Linq;
    using System.Windows.Forms;

    using MoreLinq;

    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
    using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
    using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
    using NorvoFen.Main.PageContent.Articles.Common.Main;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

    using EltaTor.Logging;

    public partial class MainLeftLayoutSectionEditColumnUserControl : EditBaseUserControl, ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
    {
        /// <summary>
        /// Assigned only in the non-design-mode constructor, so
        /// expandCollapseButtonControl_StateChanged ignores every state change in design mode and
        /// during InitializeComponent.
        /// </summary>
        private readonly bool _isInitialized;

        /// <summary>
        /// Set only in the MinHeightOfHostControlSet handler, to the bottom of the lowest visible
        /// control after the editor has been resized.
        /// </summary>
        private int _desiredExpandedHeight;

        /// <summary>
        /// Bottom of the column heading; with the designer layout (top 0, height 19) this is 19.
        /// </summary>
        private readonly int _desiredCollapsedHeight;

        /// <summary>
        /// False when Information or its column is missing, or when the column is a symlink.
        /// </summary>
        public bool WantShow
        {
            get
            {
                return Information?.Column != null && !Information.Column.IsSymlink;
            }
        }

        public MainLeftLayoutSectionEditColumnUserControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                columnTempControl.BackColor = System.Drawing.Color.Transparent;
                // Read right after InitializeComponent, so it reflects the designer positions of
                // columnLabel.
                _desiredCollapsedHeight = columnLabel.Bottom;

                if (this.ShowCssControls)
                {
                    columnCssClassTextBox.EditValueChanged += cssTextBox_EditValueChanged;
                    columnInlineCssTextBox.EditValueChanged += cssTextBox_EditValueChanged;
                }
                else
                {
                    // Hide CSS controls
                    base.Controls.Remove(this.columnCssClassLabel);
                    base.Controls.Remove(this.columnCssClassTextBox);
                    base.Controls.Remove(this.columnInlineCssLabel);
                    base.Controls.Remove(this.columnInlineCssTextBox);

                    // With the designer layout the editor sits at top 32 with height 14, giving
                    // 46; equal minimum and maximum heights keep the parent layout from stretching
                    // the control.
                    int height = this.columnTempControl.Bottom;
                    this.MinimumSize = new System.Drawing.Size(1, height);
                    this.MaximumSize = new System.Drawing.Size(4096, height);
                    this.Height = height;
                }

                _isInitialized = true;

                expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Collapsed;
                columnTempControl.InfoTextColorMode = NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureColorMode.ControlText;
            }
        }

        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
        {
            get
            {
                return this.GetDynamicDialogPartConfigurationInformation();
            }
        }

        Control IDynamicDialogPartOwnerForm.OwnerControl => this;

        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight => true;

        string IDynamicDialogPartOwnerForm.HeadlineText => string.Empty;

        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;

        Control IDynamicDialogPartOwner.OwningControl => this;

        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get
            {
                // Horizontal offset from the CSS class label to its text box; both start at left
                // 14 in the designer, so this is 0 until the setter shifts the box.
                return this.columnCssClassTextBox.Left - this.columnCssClassLabel.Left;
            }
            set
            {
                // A zero or negative width hides both labels and widens each text box by the CSS
                // class pair's offset so it starts where its label started; the inline CSS box
                // reuses that same offset.
                if (value <= 0)
                {
                    this.columnCssClassLabel.Visible = false;
                    int delta = this.columnCssClassTextBox.Left - this.columnCssClassLabel.Left;
                    this.columnCssClassTextBox.Left = this.columnCssClassLabel.Left;
                    this.columnCssClassTextBox.Width += delta;

                    this.columnInlineCssLabel.Visible = false;
                    this.columnInlineCssTextBox.Left = this.columnInlineCssLabel.Left;
                    this.columnInlineCssTextBox.Width += delta;
                }
                else
                {
                    // Shifts both boxes right and narrows them by the same amount, keeping their
                    // right edges fixed; for example value 100, label width 57 and margins of 3
                    // each give 100 - 57 - 3 - 3 - 8 = 29.
                    int delta = value - this.columnCssClassLabel.Width - this.columnCssClassTextBox.Margin.Left - this.columnCssClassTextBox.Margin.Right - 8;
                    this.columnCssClassTextBox.Left += delta;
                    this.columnCssClassTextBox.Width -= delta;

                    this.columnInlineCssTextBox.Left += delta;
                    this.columnInlineCssTextBox.Width -= delta;
                }
            }
        }

        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get
            {
                return false;
            }
        }

        WebProject IDynamicDialogPartOwner.WebProject
        {
            get
            {
                return this.Information.Column?.WebProject;
            }
        }

        WebPage IDynamicDialogPartOwner.Page
        {
            get
            {
                return this.Information.Column?.Page;
            }
        }

        WebArticle IDynamicDialogPartOwner.ArticleToEdit
        {
            get
            {
                return null;
            }
        }

        bool IDynamicDialogPartOwner.NoLabels
        {
            get
            {
                return false;
            }
        }

        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
        {
            get
            {
                return 0;
            }
        }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
        {
            get
            {
                return this;
            }
        }

        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
        {
            get
            {
                return null;
            }
        }

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
        {
            get
            {
                return null;
            }
        }

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => true;

        /// <summary>
        /// Field changes from the dynamic editor follow the same path as edits to the CSS boxes.
        /// </summary>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
        {
            notifyValueChanged(isLive);
        }

        /// <summary>
        /// Ignored until the layout control has been filled once and while no column is set;
        /// otherwise writes the controls back and notifies in live or normal mode.
        /// FillControlsToItem also sends its own normal-mode notification.
        /// </summary>
        private void notifyValueChanged(bool isLive)
        {
            if (!MainLayoutControl.WasInitializedAndOnceFilled)
                return;

            if (this.Information.Column == null)
                return;

            FillControlsToItem();
            MainLayoutControl.NotifyUiChangedByUser(isLive ? NotifyMode.Live : NotifyMode.Normal);
        }

        /// <summary>
        /// Unlike notifyValueChanged, this does not wait for MainLayoutControl to be filled and
        /// always notifies in live mode.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
            if (this.Information.Column == null)
                return;

            FillControlsToItem();
            MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Live);
        }

        /// <summary>
        /// Reads the value for the key from the editor's controls; a null result falls back to the
        /// given default.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            string result;
            this.columnTempControl.ReadControlData(key, out result, false, false, new AdditionalExchangeOptions());
            return result ?? fallBack;
        }

        /// <summary>
        /// Empty when CSS controls are hidden, so a resized editor then moves nothing below it.
        /// </summary>
        private System.Collections.Generic.IEnumerable<Control> controlsBelow
        {
            get
            {
                return this.ShowCssControls ? new Control[] { columnCssClassLabel, columnCssClassTextBox, columnInlineCssLabel, columnInlineCssTextBox } : new Control[] { };
            }
        }

        protected override void DoInitialize()
        {
            base.DoInitialize();

            if (this.Information.Column == null)
                return;

            // The height handler is attached only on the first connect; later initializations call
            // Reconnect, so the handler is never added twice.
            if (!columnTempControl.HasEverConnected)
            {
                columnTempControl.MinHeightOfHostControlSet += (sender, e) =>
                {
                    LogCentral.Current.Info($"MinHeightOfHostControlSet for column called. Suggested height is „{e.SuggestedValue}“, did adjust is „{e.DidAdjust}“.");

                    if (e.DidAdjust)
                    {
                        Control c = (Control)sender;
                        // Example: editor height 14 and suggested 60 give delta -46, so the editor
                        // grows to 60 and the controls below move down by 46; the inline CSS box
                        // bottom becomes 129 + 30 + 46 = 205.
                        int delta = c.Height - e.SuggestedValue;
                        c.Height -= delta;

                        // Move controls below us upwards
                        this.controlsBelow.ForEach(d => d.Top -= delta);

                        this._desiredExpandedHeight = this.ShowCssControls ? this.columnInlineCssTextBox.Bottom : this.columnTempControl.Bottom;
                        // The new expanded height is applied immediately only when the section is
                        // currently expanded; otherwise the collapsed height stays in force.
                        int minHeight = this.expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;
                        this.MinimumSize = new System.Drawing.Size(1, minHeight);
                        this.MaximumSize = new System.Drawing.Size(4096, minHeight);
                        this.Height = minHeight;
                    }
                };

                columnTempControl.Connect(this, this.Information.Column, null);
            }
            else
            {
                columnTempControl.Reconnect(this.Information.Column);
            }
            FillItemToControls();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Recomputed on every fill, so a change of ShowIDs takes effect on the next refresh.
            this.idLabel.Visible = ShowIDs;

            if (this.Information.Column != null)
            {
                this.columnCssClassTextBox.Text = this.Information.Column.CssClass;
                this.columnInlineCssTextBox.Text = this.Information.Column.InlineCss;

                columnTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this, null);

                this.idLabel.Text = $"ID {Information.Column.ID}";
            }
            else
            {
                this.idLabel.Text = string.Empty;
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            if (this.Information.Column != null)
            {
                // The flag is cleared before Reload, so each request reloads once, and the values
                // from the UI below are written over the reloaded column.
                if (this.Information.NeedReloadColumn)
                {
                    this.Information.NeedReloadColumn = false;
                    this.Information.Column.Reload();
                }

                // Surrounding whitespace is stripped, so text containing only spaces is stored as
                // an empty string.
                this.Information.Column.CssClass = this.columnCssClassTextBox.Text.Trim();
                this.Information.Column.InlineCss = this.columnInlineCssTextBox.Text.Trim();

                columnTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this, null);

                MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Normal);
            }
        }

        /// <summary>
        /// Return stores the values right away; leaving the box also stores them through the
        /// Validated handler.
        /// </summary>
        private void columnCssClassTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // On Return: Store new values
            if (e.KeyCode == Keys.Return)
            {
                this.FillControlsToItem();
            }
        }

        private void columnInlineCssTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // On Return: Store new values
            if (e.KeyCode == Keys.Return)
            {
                this.FillControlsToItem();
            }
        }

        public void EnforceLayout()
        {
            columnTempControl.EnforceLayout();
        }

        private void columnCssClassTextBox_Validated(object sender, EventArgs e)
        {
            this.FillControlsToItem();
        }

        private void columnInlineCssTextBox_Validated(object sender, EventArgs e)
        {
            this.FillControlsToItem();
        }

        protected override void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
        {
            base.DoHandleExpandCollapsedChanged(expanded, fromExternal);
            // Only external changes update the button, and without raising its StateChanged event,
            // so the button does not call ExpandCollapse again.
            if (fromExternal)
                this.expandCollapseButtonControl.SetStateWithoutEventTriggers(expanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);
        }

        public override void ExpandCollapse(bool expanded, bool fromExternal)
        {
            // IsInsideExpandCollapse blocks re-entry while this call runs, including calls reached
            // through NotifyExpandCollapseChanged.
            if (IsInsideExpandCollapse)
                return;

            IsInsideExpandCollapse = true;
            int minHeight = expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;
            this.MinimumSize = new System.Drawing.Size(1, minHeight);
            this.MaximumSize = new System.Drawing.Size(4096, minHeight);
            // After the height is set, controls with a created handle are enabled when expanded;
            // when collapsed, only those whose top lies above the heading's bottom (heading,
            // button and ID label) stay enabled.
            this.Height = minHeight;

            // Toggle enabled state on some controls
            this.Controls.Cast<Control>().Where(c => c.IsHandleCreated).ForEach(
                c => c.Enabled = expanded || c.Top < columnLabel.Bottom);

            this.NotifyExpandCollapseChanged(expanded, fromExternal);
            IsInsideExpandCollapse = false;
        }

        private void expandCollapseButtonControl_StateChanged(object sender, EventArgs e)
        {
            // Do not react in initialisation phase
            if (!_isInitialized)
                return;

            // Set new mode
            bool expanded = this.expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded;
            // The new mode comes from the button's current state, and the change counts as
            // user-initiated.
            ExpandCollapse(expanded, fromExternal: false);
        }

        private void columnLabel_Click(object sender, EventArgs e)
        {
            // Makes the heading a second expand/collapse trigger by toggling the button's state.
            this.expandCollapseButtonControl.ToggleExpandCollapseState();
        }
    }
}
