/*
 * Edits a page's menu visibility, its publish mode (publish, don't publish, or scheduled between a
 * start and an end date) and its typographic formatting flag. Initialize must be called with the
 * owning form before either fill method, because both read and write _owner.PageToEdit.
 * FillItemToControls copies the page into the controls, and FillControlsToItem writes them back.
 * Each radio change calls PerformUpdateUI, which runs DoUpdateUI to enable the date pickers.
 */
using System;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Texturizing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

namespace NorvoFen.Main.Pages.Edit
{
    public partial class PageEditVisibilityContentControl : DevExpressXtraUserControlBase
    {
        #region Fields

        /// <summary>
        /// Set only by Initialize; while it is null, both fill methods throw a
        /// NullReferenceException.
        /// </summary>
        private PageEditForm _owner;

        #endregion

        #region Public Methods

        public PageEditVisibilityContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the specified owner.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public void Initialize(PageEditForm owner)
        {
            _owner = owner;
        }

        #endregion

        #region Overrides of DevExpressXtraUserControlBase

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer, while the application is exiting, or when
            // UuiController rejects this information.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            // Both pickers are editable only while scheduled mode is selected.
            activeBeginDateTimePicker.Enabled = activeEndDateTimePicker.Enabled
                = publishScheduled.Checked;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Allgemeine Informationen
            isVisibleCheckBox.Checked = _owner.PageToEdit.IsVisible;
            publishRadio.Checked = _owner.PageToEdit.IsActive;
            doNotPublishRadio.Checked = !_owner.PageToEdit.IsActive;
            // Any valid begin or end date selects scheduled mode. For example, an active page with
            // a valid ActiveBegin first checks publishRadio, then publishScheduled, which shares
            // radio group 1 and so replaces it.
            if (DateTimeHelper.IsDateValid(_owner.PageToEdit.ActiveBegin))
            {
                publishScheduled.Checked = true;
                activeBeginDateTimePicker.DateTime = _owner.PageToEdit.ActiveBegin;
            }
            else
            {
                // An empty picker means no date, and FillControlsToItem stores it as
                // DateTime.MinValue.
                activeBeginDateTimePicker.EditValue = null;
            }

            if (DateTimeHelper.IsDateValid(_owner.PageToEdit.ActiveEnd))
            {
                publishScheduled.Checked = true;
                activeEndDateTimePicker.DateTime = _owner.PageToEdit.ActiveEnd;
            }
            else
            {
                activeEndDateTimePicker.EditValue = null;
            }

            TexturizerValuesModel values = new TexturizerHelper(_owner.PageToEdit.WebProject).GetValues(_owner.PageToEdit);
            texturizeCheckEdit.Checked = values.WantApply;

            // Hiding the option leaves WantApply as loaded, and FillControlsToItem still saves it
            // back.
            if (!TexturizerHelper.IsEnabled)
            {
                texturizeCheckEdit.Visible = false;
                texturizeInfoBox.Visible = false;
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Allgemeine Informationen
            _owner.PageToEdit.IsActive = publishRadio.Checked || publishScheduled.Checked;
            _owner.PageToEdit.IsVisible = isVisibleCheckBox.Checked;
            // A date is kept only in scheduled mode with a non-empty picker; otherwise
            // DateTime.MinValue is written, which clears any previous schedule.
            _owner.PageToEdit.ActiveBegin =
                ((activeBeginDateTimePicker.EditValue != null) && !publishRadio.Checked && !doNotPublishRadio.Checked)
                    ? activeBeginDateTimePicker.DateTime
                    : DateTime.MinValue;
            _owner.PageToEdit.ActiveEnd =
                ((activeEndDateTimePicker.EditValue != null) && !publishRadio.Checked && !doNotPublishRadio.Checked)
                    ? activeEndDateTimePicker.DateTime
                    : DateTime.MinValue;

            // Only WantApply is set here, so any other texturizer value is left at its default.
            TexturizerValuesModel values = new TexturizerValuesModel
            {
                WantApply = texturizeCheckEdit.Checked
            };
            new TexturizerHelper(_owner.PageToEdit.WebProject).SetValues(values, _owner.PageToEdit);
        }

        #endregion

        #region Event Handlers

        public void NotifyLoad()
        {
        }

        /// <summary>
        /// Each of the three radio handlers refreshes the UI so that the pickers' enabled state
        /// follows the selection.
        /// </summary>
        private void publishScheduled_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void doNotPublishRadio_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void publishRadio_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }
        #endregion

        private void texturizeInfoBox_Click(object sender, EventArgs e)
        {
            MainHost.Instance.ExecuteOnlineCommand("Texturize-Page", null);
        }
    }
}
