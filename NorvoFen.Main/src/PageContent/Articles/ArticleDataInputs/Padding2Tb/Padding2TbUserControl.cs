/*
 * A compact editor for a padding value: a text box shows the value as one string, and its
 * drop-down popup hosts a content control that edits the same value in detail. Popup edits reach
 * the text box through refreshGuiFields and raise the live-change event. Typed text that passes
 * validation is parsed and pushed into the popup with SetModel, raising the committed-change
 * event, which closing the popup or pressing Return also raises. The _insideRefreshGuiFields flag
 * keeps these two directions from feeding each other in a loop. A reset button is enabled by
 * SetAllowReset and shown by DoUpdateUI only while the text differs from the reset value.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Tb;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Tb
{
    public class Padding2TbUserControl : DevExpressXtraUserControlBase, ISimpleEditControl, NorvoFen.RuntimeGui.MiscControls.IModifyAware
    {
        private ISimpleEditControlOwner _owner;
        /// <summary>
        /// Set while one direction of syncing is running, so the other direction ignores the
        /// changes it triggers.
        /// </summary>
        private bool _insideRefreshGuiFields = false;
        /// <summary>
        /// Value written back into the text box by the reset button; DoUpdateUI also compares the
        /// current text against it.
        /// </summary>
        private object _resetValue;
        private bool _allowReset = false;
        private PopupContainerControl popupContainerControl1;
        private MyPopupContainerEdit imageTextBox;
        private Padding2TbUserControlContentControl Padding2TbUserControlContentControl1;
        private System.ComponentModel.IContainer components = null;

        protected override Padding DefaultMargin
        {
            get { return NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit.DefMargin; }
        }

        #region Constructor
        public Padding2TbUserControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The control is first sized to match the text box while the box is anchored only
                // top-left, so the resize cannot stretch it.
                imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                Width = imageTextBox.Width;
                Height = imageTextBox.Height;
            }

            if (!DesignModeHelper.IsDesignMode)
            {
                // The reset button stays hidden until SetAllowReset turns it on;
                // InitializeComponent adds exactly one Right button, so First finds it.
                imageTextBox.Properties.Buttons.First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right).Visible = false;
                // Adding Right only after sizing makes later width changes of this control stretch
                // the editor.
                imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      
                // Popup edits come in here; OK closes the popup, and the content control can ask
                // for it to be opened.
                Padding2TbUserControlContentControl1.EditControlValueChanged += new EventHandler<EditControlValueChangedEventArgs>(simpleColorEditDropDownContentControl1_EditControlValueChanged);
                Padding2TbUserControlContentControl1.OKClicked += (a, b) => { imageTextBox.ClosePopup(); };
                Padding2TbUserControlContentControl1.NeedOpenDropDown += (a, b) => { imageTextBox.ShowPopup(); };
            }
        }
        #endregion

        #region ISimpleEditControl Members
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        private void notifyEditControlLiveValueChanged()
        {
            if (EditControlLiveValueChanged != null)
            {
                EditControlLiveValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        private void notifyEditControlValueChanged()
        {
            if (EditControlValueChanged != null)
            {
                EditControlValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        /// <summary>
        /// The owner is forwarded so the content control, which holds the real value, works with
        /// the same owner.
        /// </summary>
        void ISimpleEditControl.SetOwner(NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls.ISimpleEditControlOwner owner)
        {
            _owner = owner;
            ((ISimpleEditControl)Padding2TbUserControlContentControl1).SetOwner(owner);
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            ((ISimpleEditControl)Padding2TbUserControlContentControl1).SetItem(item);
        }
        #endregion

        #region Event handler
        /// <summary>
        /// A popup edit is only live: the text box is refreshed, while the committed event waits
        /// for the popup to close.
        /// </summary>
        private void simpleColorEditDropDownContentControl1_EditControlValueChanged(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                refreshGuiFields();
                notifyEditControlLiveValueChanged();
            }
        }
        #endregion

        #region IModifyAware Members
        bool NorvoFen.RuntimeGui.MiscControls.IModifyAware.IsModified
        {
            get
            {
                return ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)Padding2TbUserControlContentControl1).IsModified;
            }

            set
            {
                ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)Padding2TbUserControlContentControl1).IsModified = value;
            }
        }
        #endregion

        #region Public Methods to Dialogue
        public void Initialize()
        {
        }

        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            Padding2TbUserControlContentControl1.GetInformation(values, fieldName);
        }

        /// <summary>
        /// Loading goes into the content control first; refreshGuiFields then copies its model into
        /// the text box, and PerformUpdateUI updates the reset button.
        /// </summary>
        public void SetInformation(StringObjectDictionary elementValues, string name, IArticleStyleLike articleStyle, bool isNew, ISimpleLiveNameValueStorage liveOtherValues)
        {
            Padding2TbUserControlContentControl1.SetInformation(elementValues, name, articleStyle, isNew, liveOtherValues);
            refreshGuiFields();
            
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Decides whether the reset button is visible. Nothing runs in design mode, during
        /// application exit, or when the controller declines this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                if (!MainHost.Instance.IsExiting)
                {
                    if (base.UuiController.ShouldProcess(information))
                    {
                        base.DoUpdateUI(information);
                        
                        bool curVisible = imageTextBox.Properties.Buttons.First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right).Visible;

                        // Example: with reset allowed and the trimmed text equal to the reset
                        // value, needVisible is false and the button hides; typing a different
                        // valid value shows it again.
                        bool needVisible = _allowReset && !Padding4UserControl.DoValuesEqual(_resetValue, imageTextBox.Text.Trim());
                        // The editor's buttons are touched only when visibility actually changes,
                        // which avoids needless repaints.
                        if (curVisible != needVisible)
                        {
                            imageTextBox.Properties.BeginUpdate();

                            imageTextBox.Properties.Buttons.First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right).Visible = needVisible;
                            // The batch is ended with CancelUpdate, and Refresh then repaints the
                            // editor so the button change appears.
                            imageTextBox.Properties.CancelUpdate();
                            imageTextBox.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the content control's model into the text box as a single trimmed string. The
        /// guard keeps the resulting EditValueChanged from parsing the text back into the model.
        /// </summary>
        private void refreshGuiFields()
        {
            if (_insideRefreshGuiFields)
                return;

            _insideRefreshGuiFields = true;

            Padding2TbSelectModel selectModel = Padding2TbUserControlContentControl1.GetModel();
            string tbValueStr = selectModel.MakeSingle();
            imageTextBox.Text = tbValueStr.Trim();


            PerformUpdateUI(null);
            // The flag is cleared only after the UI update, so anything raised while updating also
            // sees the guard.
            _insideRefreshGuiFields = false;
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                notifyEditControlValueChanged();
            }
        }

        /// <summary>
        /// Applies typed text to the popup model. Text that fails validation, such as a half-typed
        /// value, leaves the model unchanged and raises no event.
        /// </summary>
        private void imageTextBox_EditValueChanged(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                if (!_insideRefreshGuiFields)
                {
                    if (Padding4SelectHelper.IsValid(imageTextBox.Text.Trim(), 2))
                    {
                        // Any change raised back from the content control while SetModel runs is
                        // ignored by refreshGuiFields, so the text being typed is not overwritten.
                        _insideRefreshGuiFields = true;

                        Padding2TbSelectModel model = Padding2TbSelectHelper.ParseSingle(imageTextBox.Text.Trim());
                        // A valid string that still parses to null skips SetModel, but the
                        // committed event is raised anyway.
                        if (model != null)
                            Padding2TbUserControlContentControl1.SetModel(model);

                        notifyEditControlValueChanged();
                        _insideRefreshGuiFields = false;

                        // Runs after the flag is cleared so the reset button reflects the new
                        // text.
                        PerformUpdateUI(null);
                    }
                }
            }
        }


        private void imageTextBox_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void imageTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Return commits whatever value is already applied; the text itself was parsed earlier
            // in EditValueChanged.
            if (e.KeyCode == Keys.Return)
            {
                notifyEditControlValueChanged();
            }
        }        
        #endregion

        /// <summary>
        /// Enables the reset feature and shows the button at once; the next DoUpdateUI hides it if
        /// the text already equals resetValue.
        /// </summary>
        public void SetAllowReset(object resetValue)
        {
            _resetValue = resetValue;
            _allowReset = true;
            imageTextBox.Properties.Buttons.First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right).Visible = true;
        }

        private void imageTextBox_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right)
            {
                // Setting Text fires EditValueChanged, which parses the reset value into the popup
                // model if it is valid. A null reset value sets the text to null.
                imageTextBox.Text = _resetValue?.ToString();
            }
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
        /// Builds a fixed 199x259 popup that holds the content control, plus a 97x30 text box with
        /// the Right reset button and a Combo button; ActionButtonIndex 1 makes the Combo button
        /// open the popup.
        /// </summary>
        private void InitializeComponent()
        {
            var resetButtonImageOptions = new EditorButtonImageOptions();
            var resetButtonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            var resetButtonAppearanceHovered = new DevExpress.Utils.SerializableAppearanceObject();
            var resetButtonAppearancePressed = new DevExpress.Utils.SerializableAppearanceObject();
            var resetButtonAppearanceDisabled = new DevExpress.Utils.SerializableAppearanceObject();
            this.popupContainerControl1 = new PopupContainerControl();
            this.Padding2TbUserControlContentControl1 = new Padding2TbUserControlContentControl();
            this.imageTextBox = new MyPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.Padding2TbUserControlContentControl1);
            this.popupContainerControl1.Location = new Point(0, 40);
            this.popupContainerControl1.MaximumSize = new Size(199, 259);
            this.popupContainerControl1.MinimumSize = new Size(199, 259);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new Size(199, 259);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // Padding2TbUserControlContentControl1
            // 
            this.Padding2TbUserControlContentControl1.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Padding2TbUserControlContentControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Padding2TbUserControlContentControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Padding2TbUserControlContentControl1.Appearance.Options.UseBackColor = true;
            this.Padding2TbUserControlContentControl1.Appearance.Options.UseFont = true;
            this.Padding2TbUserControlContentControl1.Appearance.Options.UseForeColor = true;
            this.Padding2TbUserControlContentControl1.AutoScrollPositionX = 0;
            this.Padding2TbUserControlContentControl1.AutoScrollPositionY = 0;
            this.Padding2TbUserControlContentControl1.Dock = DockStyle.Fill;
            this.Padding2TbUserControlContentControl1.Location = new Point(0, 0);
            this.Padding2TbUserControlContentControl1.MaximumSize = new Size(199, 259);
            this.Padding2TbUserControlContentControl1.MinimumSize = new Size(199, 259);
            this.Padding2TbUserControlContentControl1.Name = "Padding2TbUserControlContentControl1";
            this.Padding2TbUserControlContentControl1.Padding = new Padding(16);
            this.Padding2TbUserControlContentControl1.Size = new Size(199, 259);
            this.Padding2TbUserControlContentControl1.TabIndex = 0;
            // 
            // imageTextBox
            // 
            this.imageTextBox.Location = new Point(0, 0);
            this.imageTextBox.Name = "imageTextBox";
            this.imageTextBox.Properties.ActionButtonIndex = 1;
            this.imageTextBox.Properties.AllowFocused = false;
            this.imageTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.imageTextBox.Properties.Appearance.Options.UseFont = true;
            this.imageTextBox.Properties.AutoHeight = false;
            this.imageTextBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Right, "", -1, true, true, false, resetButtonImageOptions, new DevExpress.Utils.KeyShortcut(Keys.None), resetButtonAppearance, resetButtonAppearanceHovered, resetButtonAppearancePressed, resetButtonAppearanceDisabled, "Zurücksetzen", null, null, DevExpress.Utils.ToolTipAnchor.Default),
                new EditorButton(ButtonPredefines.Combo)});
            this.imageTextBox.Properties.PopupControl = this.popupContainerControl1;
            this.imageTextBox.Properties.PopupSizeable = false;
            this.imageTextBox.Properties.ShowPopupCloseButton = false;
            this.imageTextBox.Properties.TextEditStyle = TextEditStyles.Standard;
            this.imageTextBox.Size = new Size(97, 30);
            this.imageTextBox.TabIndex = 0;
            this.imageTextBox.Closed += new ClosedEventHandler(this.popupContainerEdit1_Closed);
            this.imageTextBox.ButtonPressed += new ButtonPressedEventHandler(this.imageTextBox_ButtonPressed);
            this.imageTextBox.EditValueChanged += new EventHandler(this.imageTextBox_EditValueChanged);
            this.imageTextBox.KeyDown += new KeyEventHandler(this.imageTextBox_KeyDown);
            this.imageTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.imageTextBox_PreviewKeyDown);
            // 
            // Padding2TbUserControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.imageTextBox);
            this.Margin = new Padding(0);
            this.Name = "Padding2TbUserControl";
            this.Size = new Size(211, 311);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
