/*
 * Lets the user pick a new size for Image and keeps it in pixels in _currentWidth and
 * _currentHeight. The two text boxes, the slider and the unit combo each recompute that pair from
 * their own input. The boxes are then refreshed through PerformUpdateUI, and DoUpdateUI writes
 * them from the pair. Combo index 0 means pixels; any other index means percent of the original
 * size. _insideUpdateUI stops change handlers from recomputing the pair while code itself writes
 * to a control. PreviewScale fires only when the pair has changed since the last time it fired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
/// <summary>
/// Image must be set before the form loads, because Load and every handler read its Width and
/// Height.
/// </summary>
public class EditImageScaleForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        public delegate void PreviewScaleEvent(object sender, PreviewScaleEventArgs e);
        /// <summary>
        /// Holds the source picture while the dialog is open; on OK it is replaced by the scaled
        /// result, so the caller reads it after the dialog closes.
        /// </summary>
        public Image Image {get; set;}
       
        /// <summary>
        /// The working size, always in pixels, whichever unit the combo shows.
        /// </summary>
        private int _currentWidth;
        private int _currentHeight;
        /// <summary>
        /// True while code writes to the boxes or the slider, so their change handlers return early
        /// instead of recomputing the pair from half-updated controls.
        /// </summary>
        private bool _insideUpdateUI;
        /// <summary>
        /// The pair last sent with PreviewScale. Both start at 0, so the first real size counts as
        /// a change.
        /// </summary>
        private int _lastPreviewScaleWidth;
        private int _lastPreviewScaleHeight;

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
        private DevExpress.XtraEditors.TrackBarControl TrackWidthControl;
        private SolsaRel.General.LineUserControl lineUserControl1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        
        public event PreviewScaleEvent PreviewScale;
        
        public EditImageScaleForm()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// Returns at once while the host is exiting, and also when it is already running. In
        /// percent mode a box shows the truncated ratio of the pair to the original: 300 of 400
        /// gives 75, and 199 of 400 gives 49.75, shown as 49.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (MainHost.Current.IsExiting)
                return;

            if (UuiController.ShouldProcess(information))
            {
                if (_insideUpdateUI)
                    return;
                
                _insideUpdateUI = true;
                try
                {
                    if (SizeTypeControl.SelectedIndex == 0)
                    {
                        NewWidthControl.Text = _currentWidth.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        NewHeightControl.Text = _currentHeight.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        NewWidthControl.Text = ((int)((double) _currentWidth / (double) Image.Width*100)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        NewHeightControl.Text = ((int)((double)_currentHeight / (double) Image.Height*100)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                finally
                {
                    _insideUpdateUI = false;
                }
            }
        }

        /// <summary>
        /// Moves the slider to the width box value, limited to the slider's current Minimum and
        /// Maximum. Callers check IsInteger first, because Convert.ToInt32 throws on text that is
        /// not an integer.
        /// </summary>
        private void PutTextBoxChangesToSlider()
        {
            int value = Convert.ToInt32(NewWidthControl.Text);
            
            value = Math.Min(value, TrackWidthControl.Properties.Maximum);
            value = Math.Max(value, TrackWidthControl.Properties.Minimum);

            if (value >= TrackWidthControl.Properties.Minimum && value <= TrackWidthControl.Properties.Maximum)
            {
                // The slider's EditValueChanged is wired to TrackWidthControl_Scroll; the flag
                // keeps that handler from recomputing the pair from this clamped value.
                _insideUpdateUI = true;
                TrackWidthControl.Value = value;
                _insideUpdateUI = false;
            }
           
        }

        /// <summary>
        /// The last pair is recorded only when there is a subscriber, so a handler attached later
        /// still gets the current size.
        /// </summary>
        private void OnPreviewScale()
        {
            if (_currentWidth != _lastPreviewScaleWidth || _currentHeight != _lastPreviewScaleHeight)
            {
                if (PreviewScale!=null)
                {
                    _lastPreviewScaleWidth = _currentWidth;
                    _lastPreviewScaleHeight = _currentHeight;

                    var args = new PreviewScaleEventArgs() { Width = _currentWidth, Height = _currentHeight };
                      PreviewScale(this, args);
                }
            }
 
        }

        /// <summary>
        /// The unit choice is restored before the pair is set. If the index changes,
        /// SelectedIndexChanged runs, sets the slider range and resets the pair to full size.
        /// </summary>
        private void EditImageScaleForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
            SizeTypeControl.SelectedIndex = Convert.ToInt32(PersistanceHelper.RestoreValue("EditImageScaleDialog.SizeTypeControl.SelectedIndex", 0));

            OriginalWidthControl.Text = Image.Width.ToString(System.Globalization.CultureInfo.InvariantCulture);
            OriginalHeightControl.Text = Image.Height.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _currentWidth = Image.Width;
            _currentHeight = Image.Height;

            PerformUpdateUI();
        }

        /// <summary>
        /// Saves the unit choice under the same key Load reads, whether the dialog ends with OK or
        /// Cancel.
        /// </summary>
        private void EditImageScaleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
                PersistanceHelper.SaveValue("EditImageScaleDialog.SizeTypeControl.SelectedIndex", SizeTypeControl.SelectedIndex);
        }

        /// <summary>
        /// Wired to EditValueChanged. In pixel mode the height follows the width ratio: for a
        /// 400x300 image, typing 200 gives 0.5 and a height of 150. In percent mode, typing 50
        /// gives 200x150.
        /// </summary>
        private void NewWidthControl_TextChanged(object sender, EventArgs e)
        {
            if (_insideUpdateUI)
                return;

            if (Ralvenor.EnterpriseLibrary.Common.ConvertHelper.IsInteger(NewWidthControl.Text))
            {
                var value=Convert.ToInt32(NewWidthControl.Text);

                // Values below 2 are ignored, so while "1" is typed on the way to "150" the size
                // stays as it was.
                if (value < 2)
                    return;

                if (SizeTypeControl.SelectedIndex == 0)
                {
                    var width = Convert.ToInt32(NewWidthControl.Text);
                    var percent = (double) width/(double) Image.Width;
                    _currentWidth = width;
                    _currentHeight = (int) (Image.Height*percent);
                }
                else
                {
                    var percent = Convert.ToDouble(NewWidthControl.Text) / 100;
                    var width1 = (int)(Image.Width * percent);
                    var height1 = (int)(Image.Height * percent);
                    _currentWidth = width1;
                    _currentHeight = height1;
                }

                // The slider is set first under the guard, then the boxes are rewritten, which
                // also shows the derived side, and the preview comes last with the final pair.
                PutTextBoxChangesToSlider();
                PerformUpdateUI();
                OnPreviewScale();
            }
            
             
        }

        /// <summary>
        /// Mirrors the width handler. In pixel mode, typing 150 for a 400x300 image gives 0.5 and a
        /// width of 200.
        /// </summary>
        private void NewHeightControl_TextChanged(object sender, EventArgs e)
        {
            if (_insideUpdateUI)
                return;

            if (Ralvenor.EnterpriseLibrary.Common.ConvertHelper.IsInteger(NewHeightControl.Text))
            {
                var value = Convert.ToInt32(NewHeightControl.Text);

                if (value < 2)
                    return;

                if (SizeTypeControl.SelectedIndex == 0)
                {
                    var height = Convert.ToInt32(NewHeightControl.Text);
                    var percent = (double) height/(double) Image.Height;
                    _currentWidth = (int) (Image.Width*percent);
                    _currentHeight = height;
                }
                else
                {
                    var percent = Convert.ToDouble(NewHeightControl.Text) / 100;
                    var width1 = (int)(Image.Width * percent);
                    var height1 = (int)(Image.Height * percent);
                    _currentWidth = width1;
                    _currentHeight = height1;
                }

                PutTextBoxChangesToSlider();
                PerformUpdateUI();
                OnPreviewScale();
            }
        }

        /// <summary>
        /// Pixel mode gives the slider 1 to Image.Width; percent mode gives 10 to 100. Either way
        /// the size is reset to the original. Setting Value here is not guarded, so
        /// TrackWidthControl_Scroll may also run, but it yields the same full size.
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
            
            PerformUpdateUI();
            OnPreviewScale();
        }

        /// <summary>
        /// The height is always derived from the width, keeping the original aspect ratio. In
        /// percent mode, a 400x300 image at 25 gives a width of 100 and a height of 100/400*300 =
        /// 75.
        /// </summary>
        private void TrackWidthControl_Scroll(object sender, EventArgs e)
        {
            if (_insideUpdateUI)
                return;

            if (SizeTypeControl.SelectedIndex == 0)
            {
                _currentWidth = TrackWidthControl.Value;
                _currentHeight = (int) ((double) _currentWidth/(double) Image.Width*(double) Image.Height);
            }
            else
            {
                _currentWidth = (int)((double)Image.Width * (double)TrackWidthControl.Value / 100);
                _currentHeight = (int)((double)_currentWidth / (double)Image.Width * (double)Image.Height);
            }
            PerformUpdateUI();
            
            OnPreviewScale();

        }

        /// <summary>
        /// The pair is already in pixels in both modes, so both branches pass the same values to
        /// ReduceSizeProportionally.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            int width, height;

            if (SizeTypeControl.SelectedIndex == 0)
            {
                width = _currentWidth;
                height = _currentHeight;
            }
            else
            {
                width =_currentWidth;
                height = _currentHeight;
            }

            Image = Ralvenor.EnterpriseLibrary.Tools.ImageScaler.ReduceSizeProportionally( Image, width, height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Note the wiring: the slider and both size boxes report through
        /// EditValueChanged, OK runs cmdOK_Click, and the form hooks Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditImageScaleForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.OriginalHeightControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.TrackWidthControl = new DevExpress.XtraEditors.TrackBarControl();
            this.OriginalWidthControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.lineUserControl1 = new SolsaRel.General.LineUserControl();
            this.labelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.SizeTypeControl = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.NewHeightControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.NewWidthControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalHeightControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalWidthControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeTypeControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewHeightControl.Properties)).BeginInit();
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
            this.panelControl1.Controls.Add(this.OriginalHeightControl);
            this.panelControl1.Controls.Add(this.TrackWidthControl);
            this.panelControl1.Controls.Add(this.OriginalWidthControl);
            this.panelControl1.Controls.Add(this.lineUserControl1);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.SizeTypeControl);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.NewHeightControl);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.NewWidthControl);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Name = "panelControl1";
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
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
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
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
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
            this.buttonOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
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
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditImageScaleForm_FormClosing);
            this.Load += new System.EventHandler(this.EditImageScaleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalHeightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackWidthControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalWidthControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeTypeControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewHeightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewWidthControl.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Carries the proposed size in pixels, taken from the working pair.
        /// </summary>
        public class PreviewScaleEventArgs : EventArgs
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }

    }
}
