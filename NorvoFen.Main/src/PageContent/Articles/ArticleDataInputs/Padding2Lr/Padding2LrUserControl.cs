/*
 * Shows a two-value padding as a single-line DevExpress popup editor whose drop-down hosts
 * Padding2LrUserControlContentControl, which holds the model and answers GetInformation,
 * SetInformation and IsModified. Edits flow both ways: a change in the content control is written
 * into the text box as the model's MakeSingle text and raises EditControlLiveValueChanged, while
 * typed text that passes validation is parsed and pushed into the content control and raises
 * EditControlValueChanged. Closing the popup or pressing Enter also raises
 * EditControlValueChanged. The _insideRefreshGuiFields flag stops these two directions from
 * feeding each other. A reset button appears only after SetAllowReset and while the text differs
 * from the reset value.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Lr;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Lr
{
    public partial class Padding2LrUserControl: DevExpressXtraUserControlBase, ISimpleEditControl, NorvoFen.RuntimeGui.MiscControls.IModifyAware
    {
        private ISimpleEditControlOwner _owner;
        /// <summary>
        /// True while text and model are being synchronized; writing imageTextBox.Text fires
        /// EditValueChanged, and this flag stops that handler from parsing the text straight back
        /// into the model.
        /// </summary>
        private bool _insideRefreshGuiFields;
        private object _resetValue;
        private bool _allowReset;
        protected override System.Windows.Forms.Padding DefaultMargin => NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit.DefMargin;
        public Padding2LrUserControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Anchoring only Top and Left before shrinking the control to the editor's size
                // keeps the editor from being resized along with it; Right is added afterwards so
                // the editor then follows the control's width.
                imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                Width = imageTextBox.Width;
                Height = imageTextBox.Height;
            }

            if (!DesignModeHelper.IsDesignMode)
            {
                // The reset button stays hidden until SetAllowReset is called; First throws if the
                // designer's Delete button is missing.
                imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = false;

                imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                Padding2LrUserControlContentControl1.EditControlValueChanged += simpleColorEditDropDownContentControl1_EditControlValueChanged;
                Padding2LrUserControlContentControl1.OKClicked += (a, b) => imageTextBox.ClosePopup();
                Padding2LrUserControlContentControl1.NeedOpenDropDown += (a, b) => imageTextBox.ShowPopup();
            }
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        /// <summary>
        /// The live event fires for every change made inside the drop-down, while
        /// EditControlValueChanged marks a commit from the popup closing, Enter, or valid typed
        /// text.
        /// </summary>
        private void notifyEditControlLiveValueChanged()
        {
            EventHandler<EditControlValueChangedEventArgs> handler_tmp = this.EditControlLiveValueChanged;
            if (handler_tmp != null)
                handler_tmp(this, new EditControlValueChangedEventArgs());
        }

        private void notifyEditControlValueChanged()
        {
            EventHandler<EditControlValueChangedEventArgs> handler_tmp = this.EditControlValueChanged;
            if (handler_tmp != null)
                handler_tmp(this, new EditControlValueChangedEventArgs());
        }

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
            ((ISimpleEditControl)Padding2LrUserControlContentControl1).SetOwner(owner);
        }

        void ISimpleEditControl.SetItem(NorvoFen.RuntimeBusinessLogic.Layouts.Configuration.LayoutConfigurationItem item)
        {
            ((ISimpleEditControl)Padding2LrUserControlContentControl1).SetItem(item);
        }

        /// <summary>
        /// Wired in the constructor to the content control's EditControlValueChanged, so every
        /// change in the drop-down is mirrored into the text box first and then reported as a live
        /// change.
        /// </summary>
        private void simpleColorEditDropDownContentControl1_EditControlValueChanged(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                refreshGuiFields();
                notifyEditControlLiveValueChanged();
            }
        }

        bool NorvoFen.RuntimeGui.MiscControls.IModifyAware.IsModified
        {
            get => ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)Padding2LrUserControlContentControl1).IsModified;
            set => ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)Padding2LrUserControlContentControl1).IsModified = value;
        }

        public void Initialize()
        {
        }

        public void GetInformation(NorvoFen.CommonInterfaces.StringObjectDictionary values, string fieldName)
        {
            Padding2LrUserControlContentControl1.GetInformation(values, fieldName);
        }

        /// <summary>
        /// The content control is loaded first so that refreshGuiFields can read its model, and
        /// PerformUpdateUI then sets reset-button visibility from the loaded text.
        /// </summary>
        public void SetInformation(NorvoFen.CommonInterfaces.StringObjectDictionary elementValues, string name,
            NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.IArticleStyleLike articleStyle,
            bool isNew, NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage liveOtherValues)
        {
            Padding2LrUserControlContentControl1.SetInformation(elementValues, name, articleStyle, isNew, liveOtherValues);
            refreshGuiFields();

            PerformUpdateUI();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode
                && !MainHost.Instance.IsExiting
                && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                bool isVisible = imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible;

                // The button is wanted only when reset is allowed and
                // Padding4UserControl.DoValuesEqual does not report the reset value equal to the
                // trimmed text, so text that matches the reset value hides it.
                bool wantButtonVisible = _allowReset && !Padding4UserControl.DoValuesEqual(_resetValue, imageTextBox.Text.Trim());

                if (isVisible != wantButtonVisible)
                {
                    // CancelUpdate ends the batch without the change notification EndUpdate would
                    // raise, so Refresh is called explicitly to repaint the toggled button.
                    imageTextBox.Properties.BeginUpdate();

                    imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = wantButtonVisible;

                    imageTextBox.Properties.CancelUpdate();

                    imageTextBox.Refresh();
                }
            }
        }

        /// <summary>
        /// Reads the content control's model and shows its MakeSingle text trimmed; the early
        /// return covers calls that arrive while a sync is already running.
        /// </summary>
        private void refreshGuiFields()
        {
            if (_insideRefreshGuiFields)
                return;

            _insideRefreshGuiFields = true;

            Padding2LrSelectModel model = Padding2LrUserControlContentControl1.GetModel();

            string modelText_tmp;
            modelText_tmp = model.MakeSingle();

            imageTextBox.Text = modelText_tmp.Trim();

            PerformUpdateUI();

            _insideRefreshGuiFields = false;
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                notifyEditControlValueChanged();
            }
        }

        private void imageTextBox_EditValueChanged(object sender, EventArgs e)
        {

            if (!DesignModeHelper.IsDesignMode)
            {
                // Text that fails Padding4SelectHelper.IsValid with argument 2, such as a
                // half-typed value, leaves the model untouched and raises no event.
                if (!_insideRefreshGuiFields
                    && Padding4SelectHelper.IsValid(imageTextBox.Text.Trim(), 2))
                {
                    _insideRefreshGuiFields = true;

                    Padding2LrSelectModel model_tmp;
                    model_tmp = Padding2LrSelectHelper.ParseSingle(imageTextBox.Text.Trim());

                    // A null parse result keeps the current model, yet EditControlValueChanged is
                    // still raised below.
                    if (model_tmp != null)
                        Padding2LrUserControlContentControl1.SetModel(model_tmp);

                    notifyEditControlValueChanged();

                    _insideRefreshGuiFields = false;

                    // Called after the flag is cleared so the reset button reflects the newly
                    // accepted text.
                    PerformUpdateUI();
                }
            }
        }

        private void imageTextBox_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Enter commits the current value just as closing the popup does, without waiting for
        /// focus to leave.
        /// </summary>
        private void imageTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                notifyEditControlValueChanged();
            }
        }

        public void SetAllowReset(object resetValue)
        {
            _resetValue = resetValue;
            _allowReset = true;

            // The button is shown at once; a later DoUpdateUI hides it again while the text equals
            // the reset value.
            imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = true;
        }

        private void imageTextBox_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // Writing the text goes through imageTextBox_EditValueChanged, so the reset value
                // reaches the model only if it passes the same validation as typed text; a null
                // reset value sets null text.
                imageTextBox.Text = _resetValue?.ToString();
            }
        }
    }
}
