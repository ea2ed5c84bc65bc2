/*
 * Keeps a working target size in pixels that three inputs can change: a typed width or height, the
 * slider, and the pixel/percent mode switch. Each input recomputes both sides from the picture's
 * aspect ratio. DoUpdateUI then rewrites the new-size boxes in pixels or whole percents, and
 * OnPreviewScale sends the size to listeners if it changed. Writing the boxes or the slider raises
 * their change events, so _insideUpdateUI makes those handlers ignore the form's own writes. Image
 * must be set before load. OK replaces it with a resized copy, and the mode is saved on close and
 * restored on load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.Assets.Images.GraphicalEditing
{
    /// <summary>
    /// Callers set Image, may subscribe to PreviewScale, show the dialog, and read Image back after
    /// OK. Percent values exist only as text derived from the pixel working size.
    /// </summary>
    public class EditImageScaleForm : DevExpressXtraFormBase
    {
        public class PreviewScaleEventArgs : EventArgs
        {
            public int Width { get; set; }  
            public int Height { get; set; }
        }
      
        public delegate void PreviewScaleEvent(object sender, PreviewScaleEventArgs e);

        private int _currentWidth;
        private int _currentHeight;
        public event PreviewScaleEvent PreviewScale;
        /// <summary>
        /// Raised while the form writes into the boxes or the slider, so the change handlers those
        /// writes trigger return at once instead of recomputing from half-updated values.
        /// </summary>
        bool _insideUpdateUI = false;
        /// <summary>
        /// Size last sent to preview listeners; both start at 0, so the first nonzero working size
        /// is always sent.
        /// </summary>
        private int _lastPreviewScaleWidth = 0;
        private int _lastPreviewScaleHeight = 0;

        public EditImageScaleForm()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// Its Width and Height divide every ratio below, so it must be set before the form loads;
        /// after OK it holds the resized result.
        /// </summary>
        public Image Image { get; set; }
        #endregion

        #region DevExpressXtraFormBase Members

        /// <summary>
        /// In percent mode each box shows the working size over the original times 100, truncated:
        /// 400 of an 800-pixel width shows 50, and 333 of 1000 shows 33.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode)
            {
                // Does nothing while the host application is exiting, when
                // UuiController.ShouldProcess rejects the request, or on a nested call, so writing
                // the boxes cannot re-enter.
                if (((RuntimeBaseHost) MainHost.Current).IsExiting)
                {
                    return;
                }

                if (!UuiController.ShouldProcess(information))
                {
                    return;
                }

                if (_insideUpdateUI)
                {
                    return;
                }

                _insideUpdateUI = true;
                try
                {
                    if (SizeTypeControl.SelectedIndex == 0)
                    {
                        NewWidthControl.Text =
                            this._currentWidth.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        NewHeightControl.Text =
                            this._currentHeight.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    }
                    else
                    {
                        NewWidthControl.Text =
                            ((int) (_currentWidth/(double) Image.Width*100)).ToString(
                                System.Globalization.CultureInfo.InvariantCulture);
                        NewHeightControl.Text =
                            ((int) (_currentHeight/(double) Image.Height*100)).ToString(
                                System.Globalization.CultureInfo.InvariantCulture);
                    }

                }
                finally
                {
                    _insideUpdateUI = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Synchronize slider with control
        /// </summary>
        private void PutTextBoxChangesToSlider()
        {
            // Always reads the width box and clamps it into the slider's current range: in percent
            // mode (10 to 100), 150 becomes 100 and 5 becomes 10. The slider is set with the guard
            // raised so TrackWidthControl_Scroll does not recompute the size.
            int newWidth = Convert.ToInt32(NewWidthControl.Text);
            newWidth = Math.Min(newWidth, TrackWidthControl.Properties.Maximum);
            newWidth = Math.Max(newWidth, TrackWidthControl.Properties.Minimum);
            if (newWidth >= TrackWidthControl.Properties.Minimum &&
                newWidth <= TrackWidthControl.Properties.Maximum)
            {
                this._insideUpdateUI = true;
                TrackWidthControl.Value = newWidth;
                this._insideUpdateUI = false;
            }

        }

        /// <summary>
        /// Sends only when the size differs from the last one sent. The last size is recorded only
        /// when a listener exists, so a size computed with no subscriber is still sent on a later
        /// call. The handler is copied once so the null check and the call use the same delegate.
        /// </summary>
        private void OnPreviewScale()
        {
            PreviewScaleEvent handler = PreviewScale;
            if (this._currentWidth != this._lastPreviewScaleWidth ||
                this._currentHeight != this._lastPreviewScaleHeight)
            {
                if (handler != null)
                {
                    this._lastPreviewScaleWidth = this._currentWidth;
                    this._lastPreviewScaleHeight = this._currentHeight;
                    PreviewScaleEventArgs e = new PreviewScaleEventArgs();
                    e.Width = this._currentWidth;
                    e.Height = this._currentHeight;
                    handler(this, e);
                }
            }
        }

        private void ImageScaleDialog_Load(object sender, EventArgs e)
        {
            this.CenterToParent();

            // Restores the saved mode, defaulting to 0 (pixels); if this changes the index,
            // SelectedIndexChanged sets the slider range from Image.
            this.SizeTypeControl.SelectedIndex = Convert.ToInt32(PersistanceHelper.RestoreValue("EditImageScaleDialog.SizeTypeControl.SelectedIndex",0));

            OriginalWidthControl.Text = Image.Width.ToString(System.Globalization.CultureInfo.InvariantCulture);
            OriginalHeightControl.Text = Image.Height.ToString(System.Globalization.CultureInfo.InvariantCulture);
            this._currentWidth = Image.Width;
            this._currentHeight = Image.Height;
            
            PerformUpdateUI(null);
        }

        private void ImageScaleDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveValue("EditImageScaleDialog.SizeTypeControl.SelectedIndex",this.SizeTypeControl.SelectedIndex);     
        }

        /// <summary>
        /// Returns on the form's own writes, on non-integer text, and on values below 2, so
        /// entering 0 or 1 leaves the size unchanged.
        /// </summary>
        private void NewWidthControl_TextChanged(object sender, EventArgs e)
        {
            if (!_insideUpdateUI)
            {
                if (!ConvertHelper.IsInteger(NewWidthControl.Text))
                {
                    return;
                }
                int newWidth = Convert.ToInt32(NewWidthControl.Text);

                if (newWidth>=2)
                {

                    // Pixel mode: height follows the width's ratio to the original, truncated. On
                    // 800x600, typing 400 gives height 300, and typing 333 gives 249.75, which
                    // becomes 249.
                    if (SizeTypeControl.SelectedIndex == 0)
                    {
                        int newSetWidth = Convert.ToInt32(NewWidthControl.Text);
                        double scale = (double) newSetWidth/(double) Image.Width;
                        _currentWidth = newSetWidth;
                        _currentHeight = (int) (Image.Height*scale);
                    }
                    else
                    {
                        // Percent mode: the number scales both sides, so 50 on 800x600 gives
                        // 400x300.
                        double percent = Convert.ToDouble(NewWidthControl.Text)/100.0;
                        int width = (int) (Image.Width*percent);
                        int height = (int) (Image.Height*percent);
                        _currentWidth = width;
                        _currentHeight = height;
                    }

                    // Syncs the slider, rewrites both boxes under the guard so this handler is not
                    // re-entered, then sends the preview with the final size.
                    PutTextBoxChangesToSlider();
                    PerformUpdateUI(null);
                    OnPreviewScale();
                }
            }
        }

        /// <summary>
        /// Mirrors the width handler. In pixel mode the width follows the typed height's ratio, and
        /// in percent mode the number scales both sides.
        /// </summary>
        private void NewHeightControl_TextChanged(object sender, EventArgs e)
        {
            if (!_insideUpdateUI)
            {
                if (!ConvertHelper.IsInteger(NewHeightControl.Text))
                {
                    return;
                }

                int newHeight = Convert.ToInt32(NewHeightControl.Text);

                if (newHeight>=2)
                {
                    if (SizeTypeControl.SelectedIndex == 0)
                    {
                        int newSetHeight = Convert.ToInt32(NewHeightControl.Text);
                        double scale = (double) newSetHeight/(double) Image.Height;
                        _currentWidth = (int) (Image.Width*scale);
                        _currentHeight = newSetHeight;
                    }
                    else
                    {
                        double percent = Convert.ToDouble(NewHeightControl.Text)/100.0;
                        int width = (int) (Image.Width*percent);
                        int height = (int) (Image.Height*percent);
                        _currentWidth = width;
                        _currentHeight = height;
                    }
                    PutTextBoxChangesToSlider();
                    PerformUpdateUI(null);
                    OnPreviewScale();
                }
            }

        }


        /// <summary>
        /// Sets the slider range for the new mode and puts it at full size: 1 to the original width
        /// in pixels, or 10 to 100 in percent. The working size is reset to the original,
        /// discarding any size entered in the other mode. Setting Value is not guarded, so
        /// TrackWidthControl_Scroll may run for it, but it also yields the full size.
        /// </summary>
        private void SizeTypeControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SizeTypeControl.SelectedIndex == 0)
            {
                TrackWidthControl.Properties.Minimum = 1;
                TrackWidthControl.Properties.Maximum = Image.Width;
                TrackWidthControl.Value = Image.Width;
            }
            else
            {
                TrackWidthControl.Properties.Minimum = 10;
                TrackWidthControl.Properties.Maximum = 100;
                TrackWidthControl.Value = 100;
            }
            _currentWidth = Image.Width;
            _currentHeight = Image.Height;
            PerformUpdateUI(null);
            OnPreviewScale();
        }

        /// <summary>
        /// Wired to EditValueChanged, so it also runs for changes the code makes unless the guard
        /// is set. Pixel mode takes the slider as the width, and percent mode as a share of the
        /// original width. Height follows by ratio: at 25% on 800x600, the width is 200 and the
        /// height is 200/800*600 = 150.
        /// </summary>
        private void TrackWidthControl_Scroll(object sender, EventArgs e)
        {
            if(!_insideUpdateUI)
            {
                if (SizeTypeControl.SelectedIndex == 0)
                {
                    _currentWidth = TrackWidthControl.Value;
                    _currentHeight = (int)(((double)_currentWidth / (double)Image.Width) * (double)Image.Height);

                }
                else
                {
                    this._currentWidth = (int)((double)Image.Width * (double)this.TrackWidthControl.Value / 100.0);
                    this._currentHeight = (int)(((double)this._currentWidth / (double)Image.Width) * (double)Image.Height);

                }
                PerformUpdateUI(null);
                OnPreviewScale();
            }

        }

        /// <summary>
        /// Both modes hold the working size in pixels. The resized picture replaces Image, and
        /// buttonOK's DialogResult then closes the form.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            int newWidth;
            int newHeight;
            if (SizeTypeControl.SelectedIndex == 0)
            {
                newWidth = _currentWidth;
                newHeight = _currentHeight;
            }
            else
            {
                newWidth=this._currentWidth;
                newHeight=this._currentHeight;
            }

            Image = Zeta.EnterpriseLibrary.Tools.ImageScaler.ReduceSizeProportionally(Image, newWidth, newHeight);
        }
        #region Windows Forms Designer generated code

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit SizeTypeControl;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit NewHeightControl;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit NewWidthControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl5;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl6;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit OriginalHeightControl;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit OriginalWidthControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl4;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        /// <summary>
        /// Drives only the width; the height always follows by ratio.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl TrackWidthControl;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.General.LineUserControl lineUserControl1;

        /// <summary>
        /// Releases the designer's component container only when disposing is true, then always
        /// calls the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Wires EditValueChanged on the new-size boxes and the slider to the size handlers, and
        /// Load and FormClosing to restoring and saving the mode. It sets OK and Cancel as the
        /// accept and cancel buttons and makes the original-size boxes read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditImageScaleForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.lineUserControl1 = new SolsaRel.General.LineUserControl();
            this.TrackWidthControl = new DevExpress.XtraEditors.TrackBarControl();
            this.OriginalHeightControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.SizeTypeControl = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.NewHeightControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.OriginalWidthControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.NewWidthControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalHeightControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeTypeControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewHeightControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalWidthControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewWidthControl.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lineUserControl1);
            this.panelControl1.Controls.Add(this.TrackWidthControl);
            this.panelControl1.Controls.Add(this.OriginalHeightControl);
            this.panelControl1.Controls.Add(this.SizeTypeControl);
            this.panelControl1.Controls.Add(this.NewHeightControl);
            this.panelControl1.Controls.Add(this.OriginalWidthControl);
            this.panelControl1.Controls.Add(this.NewWidthControl);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Name = "panelControl1";
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            // 
            // TrackWidthControl
            // 
            resources.ApplyResources(this.TrackWidthControl, "TrackWidthControl");
            this.TrackWidthControl.Name = "TrackWidthControl";
            this.TrackWidthControl.Properties.AccessibleDescription = resources.GetString("TrackWidthControl.Properties.AccessibleDescription");
            this.TrackWidthControl.Properties.AccessibleName = resources.GetString("TrackWidthControl.Properties.AccessibleName");
            this.TrackWidthControl.Properties.AutoSize = false;
            this.TrackWidthControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TrackWidthControl.Properties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TrackWidthControl.Properties.Orientation")));
            this.TrackWidthControl.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrackWidthControl.Properties.UseParentBackground = true;
            this.TrackWidthControl.EditValueChanged += new System.EventHandler(this.TrackWidthControl_Scroll);
            // 
            // OriginalHeightControl
            // 
            resources.ApplyResources(this.OriginalHeightControl, "OriginalHeightControl");
            this.OriginalHeightControl.Name = "OriginalHeightControl";
            this.OriginalHeightControl.Properties.AccessibleDescription = resources.GetString("OriginalHeightControl.Properties.AccessibleDescription");
            this.OriginalHeightControl.Properties.AccessibleName = resources.GetString("OriginalHeightControl.Properties.AccessibleName");
            this.OriginalHeightControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("OriginalHeightControl.Properties.Appearance.Font")));
            this.OriginalHeightControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("OriginalHeightControl.Properties.Appearance.GradientMode")));
            this.OriginalHeightControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("OriginalHeightControl.Properties.Appearance.Image")));
            this.OriginalHeightControl.Properties.Appearance.Options.UseFont = true;
            this.OriginalHeightControl.Properties.AutoHeight = ((bool)(resources.GetObject("OriginalHeightControl.Properties.AutoHeight")));
            this.OriginalHeightControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("OriginalHeightControl.Properties.Mask.AutoComplete")));
            this.OriginalHeightControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("OriginalHeightControl.Properties.Mask.BeepOnError")));
            this.OriginalHeightControl.Properties.Mask.EditMask = resources.GetString("OriginalHeightControl.Properties.Mask.EditMask");
            this.OriginalHeightControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("OriginalHeightControl.Properties.Mask.IgnoreMaskBlank")));
            this.OriginalHeightControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("OriginalHeightControl.Properties.Mask.MaskType")));
            this.OriginalHeightControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("OriginalHeightControl.Properties.Mask.PlaceHolder")));
            this.OriginalHeightControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("OriginalHeightControl.Properties.Mask.SaveLiteral")));
            this.OriginalHeightControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("OriginalHeightControl.Properties.Mask.ShowPlaceHolders")));
            this.OriginalHeightControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("OriginalHeightControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.OriginalHeightControl.Properties.NullValuePrompt = resources.GetString("OriginalHeightControl.Properties.NullValuePrompt");
            this.OriginalHeightControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("OriginalHeightControl.Properties.NullValuePromptShowForEmptyValue")));
            this.OriginalHeightControl.Properties.ReadOnly = true;
            this.OriginalHeightControl.TabStop = false;
            // 
            // SizeTypeControl
            // 
            resources.ApplyResources(this.SizeTypeControl, "SizeTypeControl");
            this.SizeTypeControl.Name = "SizeTypeControl";
            this.SizeTypeControl.Properties.AccessibleDescription = resources.GetString("SizeTypeControl.Properties.AccessibleDescription");
            this.SizeTypeControl.Properties.AccessibleName = resources.GetString("SizeTypeControl.Properties.AccessibleName");
            this.SizeTypeControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SizeTypeControl.Properties.Appearance.Font")));
            this.SizeTypeControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SizeTypeControl.Properties.Appearance.GradientMode")));
            this.SizeTypeControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SizeTypeControl.Properties.Appearance.Image")));
            this.SizeTypeControl.Properties.Appearance.Options.UseFont = true;
            this.SizeTypeControl.Properties.AutoHeight = ((bool)(resources.GetObject("SizeTypeControl.Properties.AutoHeight")));
            this.SizeTypeControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SizeTypeControl.Properties.Buttons"))))});
            this.SizeTypeControl.Properties.Items.AddRange(new object[] {
            resources.GetString("SizeTypeControl.Properties.Items"),
            resources.GetString("SizeTypeControl.Properties.Items1")});
            this.SizeTypeControl.Properties.NullValuePrompt = resources.GetString("SizeTypeControl.Properties.NullValuePrompt");
            this.SizeTypeControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("SizeTypeControl.Properties.NullValuePromptShowForEmptyValue")));
            this.SizeTypeControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.SizeTypeControl.SelectedIndexChanged += new System.EventHandler(this.SizeTypeControl_SelectedIndexChanged);
            // 
            // NewHeightControl
            // 
            resources.ApplyResources(this.NewHeightControl, "NewHeightControl");
            this.NewHeightControl.Name = "NewHeightControl";
            this.NewHeightControl.Properties.AccessibleDescription = resources.GetString("NewHeightControl.Properties.AccessibleDescription");
            this.NewHeightControl.Properties.AccessibleName = resources.GetString("NewHeightControl.Properties.AccessibleName");
            this.NewHeightControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("NewHeightControl.Properties.Appearance.Font")));
            this.NewHeightControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("NewHeightControl.Properties.Appearance.GradientMode")));
            this.NewHeightControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("NewHeightControl.Properties.Appearance.Image")));
            this.NewHeightControl.Properties.Appearance.Options.UseFont = true;
            this.NewHeightControl.Properties.AutoHeight = ((bool)(resources.GetObject("NewHeightControl.Properties.AutoHeight")));
            this.NewHeightControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("NewHeightControl.Properties.Mask.AutoComplete")));
            this.NewHeightControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("NewHeightControl.Properties.Mask.BeepOnError")));
            this.NewHeightControl.Properties.Mask.EditMask = resources.GetString("NewHeightControl.Properties.Mask.EditMask");
            this.NewHeightControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("NewHeightControl.Properties.Mask.IgnoreMaskBlank")));
            this.NewHeightControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("NewHeightControl.Properties.Mask.MaskType")));
            this.NewHeightControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("NewHeightControl.Properties.Mask.PlaceHolder")));
            this.NewHeightControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("NewHeightControl.Properties.Mask.SaveLiteral")));
            this.NewHeightControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("NewHeightControl.Properties.Mask.ShowPlaceHolders")));
            this.NewHeightControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("NewHeightControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.NewHeightControl.Properties.NullValuePrompt = resources.GetString("NewHeightControl.Properties.NullValuePrompt");
            this.NewHeightControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("NewHeightControl.Properties.NullValuePromptShowForEmptyValue")));
            this.NewHeightControl.EditValueChanged += new System.EventHandler(this.NewHeightControl_TextChanged);
            // 
            // OriginalWidthControl
            // 
            resources.ApplyResources(this.OriginalWidthControl, "OriginalWidthControl");
            this.OriginalWidthControl.Name = "OriginalWidthControl";
            this.OriginalWidthControl.Properties.AccessibleDescription = resources.GetString("OriginalWidthControl.Properties.AccessibleDescription");
            this.OriginalWidthControl.Properties.AccessibleName = resources.GetString("OriginalWidthControl.Properties.AccessibleName");
            this.OriginalWidthControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("OriginalWidthControl.Properties.Appearance.Font")));
            this.OriginalWidthControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("OriginalWidthControl.Properties.Appearance.GradientMode")));
            this.OriginalWidthControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("OriginalWidthControl.Properties.Appearance.Image")));
            this.OriginalWidthControl.Properties.Appearance.Options.UseFont = true;
            this.OriginalWidthControl.Properties.AutoHeight = ((bool)(resources.GetObject("OriginalWidthControl.Properties.AutoHeight")));
            this.OriginalWidthControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("OriginalWidthControl.Properties.Mask.AutoComplete")));
            this.OriginalWidthControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("OriginalWidthControl.Properties.Mask.BeepOnError")));
            this.OriginalWidthControl.Properties.Mask.EditMask = resources.GetString("OriginalWidthControl.Properties.Mask.EditMask");
            this.OriginalWidthControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("OriginalWidthControl.Properties.Mask.IgnoreMaskBlank")));
            this.OriginalWidthControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("OriginalWidthControl.Properties.Mask.MaskType")));
            this.OriginalWidthControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("OriginalWidthControl.Properties.Mask.PlaceHolder")));
            this.OriginalWidthControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("OriginalWidthControl.Properties.Mask.SaveLiteral")));
            this.OriginalWidthControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("OriginalWidthControl.Properties.Mask.ShowPlaceHolders")));
            this.OriginalWidthControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("OriginalWidthControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.OriginalWidthControl.Properties.NullValuePrompt = resources.GetString("OriginalWidthControl.Properties.NullValuePrompt");
            this.OriginalWidthControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("OriginalWidthControl.Properties.NullValuePromptShowForEmptyValue")));
            this.OriginalWidthControl.Properties.ReadOnly = true;
            this.OriginalWidthControl.TabStop = false;
            // 
            // NewWidthControl
            // 
            resources.ApplyResources(this.NewWidthControl, "NewWidthControl");
            this.NewWidthControl.Name = "NewWidthControl";
            this.NewWidthControl.Properties.AccessibleDescription = resources.GetString("NewWidthControl.Properties.AccessibleDescription");
            this.NewWidthControl.Properties.AccessibleName = resources.GetString("NewWidthControl.Properties.AccessibleName");
            this.NewWidthControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("NewWidthControl.Properties.Appearance.Font")));
            this.NewWidthControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("NewWidthControl.Properties.Appearance.GradientMode")));
            this.NewWidthControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("NewWidthControl.Properties.Appearance.Image")));
            this.NewWidthControl.Properties.Appearance.Options.UseFont = true;
            this.NewWidthControl.Properties.AutoHeight = ((bool)(resources.GetObject("NewWidthControl.Properties.AutoHeight")));
            this.NewWidthControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("NewWidthControl.Properties.Mask.AutoComplete")));
            this.NewWidthControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("NewWidthControl.Properties.Mask.BeepOnError")));
            this.NewWidthControl.Properties.Mask.EditMask = resources.GetString("NewWidthControl.Properties.Mask.EditMask");
            this.NewWidthControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("NewWidthControl.Properties.Mask.IgnoreMaskBlank")));
            this.NewWidthControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("NewWidthControl.Properties.Mask.MaskType")));
            this.NewWidthControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("NewWidthControl.Properties.Mask.PlaceHolder")));
            this.NewWidthControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("NewWidthControl.Properties.Mask.SaveLiteral")));
            this.NewWidthControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("NewWidthControl.Properties.Mask.ShowPlaceHolders")));
            this.NewWidthControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("NewWidthControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.NewWidthControl.Properties.NullValuePrompt = resources.GetString("NewWidthControl.Properties.NullValuePrompt");
            this.NewWidthControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("NewWidthControl.Properties.NullValuePromptShowForEmptyValue")));
            this.NewWidthControl.EditValueChanged += new System.EventHandler(this.NewWidthControl_TextChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.DisabledImage")));
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.HoverImage")));
            this.labelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.Image")));
            this.labelControl4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.PressedImage")));
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
            this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
            this.labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Name = "labelControl3";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // EditImageScaleForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("EditImageScaleForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("EditImageScaleForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("EditImageScaleForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditImageScaleForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageScaleDialog_FormClosing);
            this.Load += new System.EventHandler(this.ImageScaleDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalHeightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeTypeControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewHeightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalWidthControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewWidthControl.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

       
    }
}
