/*
 * Edits one web container in a left layout panel. The panel holds a header row, a nested surface
 * editor for the container's fields, and, when ShowCssControls is on, text boxes for the CSS class
 * and inline CSS. DoInitialize connects the nested editor to Information.Container on first use
 * and reconnects it afterwards, then FillItemToControls copies the container into the controls.
 * Edits go back through FillControlsToItem when Return is pressed, when a box is validated, on
 * each CSS text change, and when the nested editor reports a change through the dynamic-dialog
 * owner interfaces. The control also serves as its own live name/value storage by reading from the
 * nested editor. Heights are pinned by setting MinimumSize and MaximumSize to the same value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using EltaTor.Logging;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
using NorvoFen.Main.PageContent.Articles.Common;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Styles.Css;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditContainer
{
    public partial class MainLeftLayoutSectionEditContainerUserControl : EditBaseUserControl,
        ISimpleLiveNameValueStorage,
        IDynamicDialogPartOwner,
        IDynamicDialogPartOwnerForm
    {
        /// <summary>
        /// True only when a container is set and it is not a symlink; a missing Information also
        /// yields false.
        /// </summary>
        public bool WantShow
        {
            get { return (Information?.Container != null) && !Information.Container.IsSymlink; }
        }

        /// <summary>
        /// Set once, at the end of the non-design constructor path; until then the button's
        /// StateChanged handler does nothing.
        /// </summary>
        private readonly bool _isInitialized;
        /// <summary>
        /// Stays 0 until the nested editor's MinHeightOfHostControlSet handler reports an
        /// adjustment; it then becomes the bottom of the lowest visible control.
        /// </summary>
        private int _desiredExpandedHeight;
        /// <summary>
        /// With the designer values the header label has Top 0 and Height 19, so the collapsed
        /// height is 19.
        /// </summary>
        private readonly int _desiredCollapsedHeight;

        public MainLeftLayoutSectionEditContainerUserControl()
        {
            components = null;
            InitializeComponent();

            // In the designer the constructor stops here, so no handlers are wired and
            // _isInitialized stays false.
            if (DesignModeHelper.IsDesignMode)
                return;

            containerTempControl.BackColor = Color.Transparent;

            _desiredCollapsedHeight = containerLabel.Bottom;

            // The CSS boxes push a live notification on every edit.
            if (ShowCssControls)
            {
                containerCssClassTextBox.EditValueChanged += cssTextBox_EditValueChanged;
                containerInlineCssTextBox.EditValueChanged += cssTextBox_EditValueChanged;
            }
            else
            {
                // Without CSS controls the four are removed, and the height is pinned to the
                // nested editor's bottom: 32 + 14 = 46 with the designer values.
                Controls.Remove(containerCssClassLabel);
                Controls.Remove(containerCssClassTextBox);
                Controls.Remove(containerInlineCssLabel);
                Controls.Remove(containerInlineCssTextBox);

                var newHeight = containerTempControl.Bottom;
                MinimumSize = new Size(1, newHeight);
                MaximumSize = new Size(4096, newHeight);
                Height = newHeight;
            }

            _isInitialized = true;

            // Set after _isInitialized, so the StateChanged handler is not blocked by the flag.
            expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Expanded;

            containerTempControl.InfoTextColorMode = MySimpleSvgPictureColorMode.NormalGrayish;
        }

        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation =>
            GetDynamicDialogPartConfigurationInformation();

        Control IDynamicDialogPartOwnerForm.OwnerControl => this;

        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight => true;

        string IDynamicDialogPartOwnerForm.HeadlineText => string.Empty;

        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;

        Control IDynamicDialogPartOwner.OwningControl => this;

        /// <summary>
        /// Offset from the CSS class label's left edge to its text box's left edge; both start at
        /// 14 in the designer, giving 0.
        /// </summary>
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get
            {
                var r = containerCssClassTextBox.Left - containerCssClassLabel.Left;
                return r;
            }
            set
            {
                // A non-positive width hides both labels and stretches both boxes left by the CSS
                // class pair's offset; the inline pair reuses that same delta.
                if (value <= 0)
                {
                    containerCssClassLabel.Visible = false;
                    var delta = containerCssClassTextBox.Left - containerCssClassLabel.Left;
                    containerCssClassTextBox.Left = containerCssClassLabel.Left;
                    containerCssClassTextBox.Width += delta;

                    containerInlineCssLabel.Visible = false;
                    containerInlineCssTextBox.Left = containerInlineCssLabel.Left;
                    containerInlineCssTextBox.Width += delta;
                }
                else
                {
                    // Shifts both boxes right and shrinks them by the same amount, keeping their
                    // right edges fixed; for example, value 100, label width 57 and margins
                    // totaling 6 give 100 - 57 - 6 - 8 = 29.
                    var delta = value - containerCssClassLabel.Width - containerCssClassTextBox.Margin.Left - containerCssClassTextBox.Margin.Right - 8 /*for due rect*/;
                    containerCssClassTextBox.Left += delta;
                    containerCssClassTextBox.Width -= delta;

                    containerInlineCssTextBox.Left += delta;
                    containerInlineCssTextBox.Width -= delta;
                }
            }
        }

        bool IDynamicDialogPartOwner.WantSetFocus => false;

        WebProject IDynamicDialogPartOwner.WebProject => Information.Container?.WebProject;

        WebPage IDynamicDialogPartOwner.Page => Information.Container?.Page;

        WebArticle IDynamicDialogPartOwner.ArticleToEdit => null;

        bool IDynamicDialogPartOwner.NoLabels => false;

        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd => 0;

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => true;

        /// <summary>
        /// Ignored until the layout control has been filled once and a container exists.
        /// FillControlsToItem already sends a Normal notification, so a live edit produces a Normal
        /// notification followed by a Live one.
        /// </summary>
        private void notifyValueChanged(bool isLive)
        {
            if (!MainLayoutControl.WasInitializedAndOnceFilled)
                return;

            if (Information.Container == null)
                return;

            FillControlsToItem();

            MainLayoutControl.NotifyUiChangedByUser(isLive ? NotifyMode.Live : NotifyMode.Normal);
        }

        /// <summary>
        /// Unlike notifyValueChanged, this does not wait for the layout control's first fill and
        /// always notifies in Live mode.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
            if (Information.Container == null)
                return;

            FillControlsToItem();

            MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Live);
        }

        /// <summary>
        /// Values come from the nested editor; a null result falls back to the caller's default.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            string value;
            containerTempControl.ReadControlData(key, out value, false, false, new AdditionalExchangeOptions());
            return value ?? fallBack;
        }

        /// <summary>
        /// This storage is standalone, with no parent and no children.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

        void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition,
            object control, object newControlValue, bool isLive)
        {
            notifyValueChanged(isLive);
        }

        /// <summary>
        /// Controls laid out beneath the nested editor that must move when it resizes; the list is
        /// empty when the CSS controls were removed in the constructor.
        /// </summary>
        private IEnumerable<Control> controlsBelow => ShowCssControls
            ? new Control[]
            {
                containerCssClassLabel,
                containerCssClassTextBox,
                containerInlineCssLabel,
                containerInlineCssTextBox
            }
            : new Control[] {};

        /// <summary>
        /// The size handler is attached only on the first connection; later calls merely reconnect,
        /// so the handler is never added twice.
        /// </summary>
        protected override void DoInitialize()
        {
            base.DoInitialize();

            if (Information.Container == null)
                return;

            if (!containerTempControl.HasEverConnected)
            {
                containerTempControl.MinHeightOfHostControlSet += (sender, e) =>
                {
                    LoggerExtensions.Info(LogCentral.Current, $"MinHeightOfHostControlSet for container called. Suggested height is „{e.SuggestedValue}“, did adjust is „{e.DidAdjust}“.");

                    // The delta is the current height minus the suggested one; for example, height
                    // 14 and suggestion 80 give -66, so the editor grows to 80 and every control
                    // below moves down by 66.
                    if (e.DidAdjust)
                    {
                        var c = (Control) sender;

                        var delta = c.Height - e.SuggestedValue;

                        c.Height -= delta;

                        controlsBelow.ForEach(d => d.Top -= delta);

                        // The expanded height is recomputed from the new layout, and the height
                        // for the button's current state is applied at once.
                        _desiredExpandedHeight = ShowCssControls
                            ? containerInlineCssTextBox.Bottom
                            : containerTempControl.Bottom;

                        var h = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded
                            ? _desiredExpandedHeight
                            : _desiredCollapsedHeight;

                        MinimumSize = new Size(1, h);
                        MaximumSize = new Size(4096, h);
                        Height = h;
                    }
                };

                containerTempControl.Connect(this, Information.Container, null);
            }
            else
            {
                containerTempControl.Reconnect(Information.Container);
            }

            FillItemToControls();

            PerformUpdateUI();
        }

        /// <summary>
        /// Skipped in the designer and while the application is exiting; otherwise UuiController
        /// decides whether this update is processed.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if  (DesignModeHelper.IsDesignMode || NorvoFen.Main.AppHost.MainHost.Instance.IsExiting)
                return;

            if (UuiController.ShouldProcess(information))
                base.DoUpdateUI(information);
        }

        /// <summary>
        /// The ID label's visibility follows ShowIDs even when no container is set; in that case
        /// its text is cleared.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            idLabel.Visible = ShowIDs;

            if (Information.Container != null)
            {
                containerCssClassTextBox.Text = Information.Container.CssClass;
                containerInlineCssTextBox.Text = Information.Container.InlineCss;

                containerTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this);

                idLabel.Text = $"ID {Information.Container.ID}";
            }
            else
                idLabel.Text = string.Empty;
        }

        /// <summary>
        /// Copies the controls into the container, reloading the container first if it was flagged.
        /// Without a container, only PerformUpdateUI runs.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            if (Information.Container != null)
            {
                // The flag is cleared before Reload, and the reload happens before any writes, so
                // the values typed by the user are applied to the freshly loaded container.
                if (Information.NeedReloadContainer)
                {
                    Information.NeedReloadContainer = false;
                    Information.Container.Reload();
                }

                // Surrounding whitespace is dropped, so "  box " is stored as "box".
                Information.Container.CssClass = containerCssClassTextBox.Text.Trim();
                Information.Container.InlineCss = containerInlineCssTextBox.Text.Trim();

                containerTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this);

                MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Normal);
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Pressing Return commits the value immediately instead of waiting for focus to leave the
        /// box.
        /// </summary>
        private void containerCssClassTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FillControlsToItem();
            }
        }

        private void containerInlineCssTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FillControlsToItem();
            }
        }

        public void EnforceLayout()
        {
            containerTempControl.EnforceLayout();
        }

        /// <summary>
        /// Leaving the box commits its value as well, so an edit is committed whether or not Return
        /// was pressed.
        /// </summary>
        private void containerCssClassTextBox_Validated(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        private void containerInlineCssTextBox_Validated(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        /// <summary>
        /// When the change comes from elsewhere, the button is updated without raising its events,
        /// so StateChanged does not call ExpandCollapse again.
        /// </summary>
        protected override void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
        {
            base.DoHandleExpandCollapsedChanged(expanded, fromExternal);

            if (fromExternal)
                expandCollapseButtonControl.SetStateWithoutEventTriggers(expanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);
        }

        /// <summary>
        /// IsInsideExpandCollapse blocks re-entry while the height and enabled states change.
        /// </summary>
        public override void ExpandCollapse(bool expanded, bool fromExternal)
        {
            if (IsInsideExpandCollapse)
                return;

            IsInsideExpandCollapse = true;

            var newHeight = expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;

            MinimumSize = new Size(1, newHeight);
            MaximumSize = new Size(4096, newHeight);
            Height = newHeight;

            // Only controls with created handles are touched; when collapsed, only those starting
            // above the header label's bottom (the header row) stay enabled.
            Controls.Cast<Control>().Where(c => c.IsHandleCreated).ForEach(c => c.Enabled = expanded || c.Top < containerLabel.Bottom);

            NotifyExpandCollapseChanged(expanded, fromExternal);

            IsInsideExpandCollapse = false;
        }

        /// <summary>
        /// A click on the button maps its state to ExpandCollapse with fromExternal false.
        /// </summary>
        private void expandCollapseButtonControl_StateChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            var expanded = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded;

            ExpandCollapse(expanded, false);
        }

        /// <summary>
        /// Clicking the header label toggles the button, and the change then reaches ExpandCollapse
        /// through StateChanged.
        /// </summary>
        private void containerLabel_Click(object sender, EventArgs e)
        {
            expandCollapseButtonControl.ToggleExpandCollapseState();
        }

        /// <summary>
        /// Only the nested editor is reconnected; the CSS boxes and ID label are not refilled here.
        /// </summary>
        public void Reconnect(WebContainer container)
        {
            containerTempControl.Reconnect(container);
        }

        private void cssTextBox_EditValueChanged(object sender, EventArgs args)
        {
            notifyValueChanged(true);
        }
    }
}
