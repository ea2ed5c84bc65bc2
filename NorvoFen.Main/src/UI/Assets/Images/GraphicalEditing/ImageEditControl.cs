using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Tools;
using ZetaLongPaths;
using NorvoFen.Main.UI.Assets.Images.Other;
using NorvoFen.RuntimeBase.Sys;
using SolsaRel.General.UIUpdating;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Assets.Images.GraphicalEditing
{
  using SolsaRel.General.Base;

  /// <summary>
  /// Represents the image edit control.
  /// </summary>
  public class ImageEditControl : DevExpressXtraUserControlBase
  {
    #region Constants
    /// <summary>
    /// The minimum available zoom factor.
    /// </summary>
    private const double MinAvailableZoomFactor = 0.1;

    /// <summary>
    /// The maximum available zoom factor.
    /// </summary>
    private const double MaxAvailableZoomFactor = 5.0;

    /// <summary>
    /// The minimum contrast factor.
    /// </summary>
    private const float MinimumContrastFactor = 0.1f;

    /// <summary>
    /// The maximum contrast factor.
    /// </summary>
    private const float MaximumContrastFactor = 5f;

    /// <summary>
    /// The contrast step.
    /// </summary>
    private const float StepContrastFactor = 0.1f;

    /// <summary>
    /// The default contrast factor.
    /// </summary>
    private const float DefaultContrastFactor = 1.0f;

    /// <summary>
    /// The minimum brightness factor.
    /// </summary>
    private const float MinimumBrightnessFactor = -1f;

    /// <summary>
    /// The maximum brightness factor.
    /// </summary>
    private const float MaximumBrightnessFactor = 1f;

    /// <summary>
    /// The brightness step.
    /// </summary>
    private const float StepBrightnessFactor = 0.1f;

    /// <summary>
    /// The default brightness factor.
    /// </summary>
    private const float DefaultBrightnessFactor = 0.0f;
    #endregion

    #region Fields
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel PicturePanel;
    private System.Windows.Forms.PictureBox pictureBox;

    private Image RealImageField;
    private Image DisplayImageOriginalField;
    private Image UndoImageField;
    private Image DisplayImageField;
    private Image SaveRealImageField;
    private double PreviousZoomFactorField;
    private float CurrentBrightnessFactor = DefaultBrightnessFactor;
    private Rectangle RealCropRectangleField;
    private double ZoomFactorField = 1.0;
    private int MouseDragIndexField = -1;
    private readonly double[] AvailableZoomFactorsField = new double[] { 0.1, 0.2, 0.4, 0.5, 0.8, 0.9, 1.0, 1.5, 2.0, 3.0, 5.0 };
    private float CurrentContrastFactor = DefaultContrastFactor;
    private readonly Cursor[] CropCursorsField = new Cursor[]
    {
      Cursors.SizeNWSE,
      Cursors.SizeNESW,
      Cursors.SizeNESW,
      Cursors.SizeNWSE,
      Cursors.SizeNS,
      Cursors.SizeWE,
      Cursors.SizeNS,
      Cursors.SizeWE
    };
    #endregion

    /// <summary>
    /// Initializes a new instance of the ImageEditControl class.
    /// </summary>
    public ImageEditControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.PicturePanel = new System.Windows.Forms.Panel();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.PicturePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // PicturePanel
      // 
      this.PicturePanel.AutoScroll = true;
      this.PicturePanel.Controls.Add(this.pictureBox);
      this.PicturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PicturePanel.Location = new System.Drawing.Point(0, 0);
      this.PicturePanel.Margin = new System.Windows.Forms.Padding(0);
      this.PicturePanel.Name = "PicturePanel";
      this.PicturePanel.Size = new System.Drawing.Size(213, 214);
      this.PicturePanel.TabIndex = 1;
      this.PicturePanel.SizeChanged += new System.EventHandler(this.PicturePanel_SizeChanged);
      // 
      // pictureBox
      // 
      this.pictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.pictureBox.Location = new System.Drawing.Point(0, 0);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(128, 128);
      this.pictureBox.TabIndex = 6;
      this.pictureBox.TabStop = false;
      this.pictureBox.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
      this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
      this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
      this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
      // 
      // ImageEditControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.PicturePanel);
      this.Name = "ImageEditControl";
      this.Size = new System.Drawing.Size(213, 214);
      this.Load += new System.EventHandler(this.ImageEditControl_Load);
      this.PicturePanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion


    #region Properties
    /// <summary>
    /// Gets/sets the current zoom factor.
    /// </summary>
    public double ZoomFactor
    {
      get
      {
        return ZoomFactorField;
      }
      set
      {
        ZoomFactorField = value;
        updateDisplayImageFromRealImage(true);
      }
    }

    /// <summary>
    /// Gets/sets whether the cropping mode is active.
    /// </summary>
    private bool IsCroppingActive { get; set; }

    /// <summary>
    /// Gets an enumeration of all hit-testable rectangles in the corners and at the edges.
    /// </summary>
    private IEnumerable<Rectangle> HitTestBorderRectangles
    {
      get
      {
        Rectangle rc = this.DisplayCropRectangle;
        return new List<Rectangle>()
        {
          new Rectangle(rc.Left - 4, rc.Top - 4, 8, 8),
          new Rectangle(rc.Right - 4, rc.Top - 4, 8, 8),
          new Rectangle(rc.Left - 4, rc.Bottom - 4, 8, 8),
          new Rectangle(rc.Right - 4, rc.Bottom - 4, 8, 8),
          new Rectangle(rc.Left - 4, rc.Top - 4, rc.Width + 8, 8),
          new Rectangle(rc.Right - 4, rc.Top - 4, 8, rc.Height + 8),
          new Rectangle(rc.Left - 4, rc.Bottom - 4, rc.Width + 8, 8),
          new Rectangle(rc.Left - 4, rc.Top - 4, 8, rc.Height + 8),
        };
      }
    }

    /// <summary>
    /// Gets whether the current image can be undone back to a pervious state.
    /// </summary>
    public bool CanUndoEditing
    {
      get
      {
        return this.UndoImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be reset (reload from disk).
    /// </summary>
    public bool CanResetImage
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be made smaller.
    /// </summary>
    public bool CanResizeSmall
    {
      get
      {
        if (this.RealImageField != null)
        {
          return this.RealImageField.Width > AssetManagementImagesUIHelper.ImageScaleSize1.Width;
        }
        return false;
      }
    }

    /// <summary>
    /// Gets whether the current image can be fitted to "normal" size.
    /// </summary>
    public bool CanResizeNormal
    {
      get
      {
        if (this.RealImageField != null)
        {
          return this.RealImageField.Width > AssetManagementImagesUIHelper.ImageScaleSize2.Width;
        }
        return false;
      }
    }

    /// <summary>
    /// Gets whether the current image can be fitted to "large" size.
    /// </summary>
    public bool CanResizeLarge
    {
      get
      {
        if (this.RealImageField != null)
        {
          return this.RealImageField.Width > AssetManagementImagesUIHelper.ImageScaleSize3.Width;
        }
        return false;
      }
    }

    /// <summary>
    /// Gets whether the current image can be resized by the user.
    /// </summary>
    public bool CanResizeCustom
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be cropped.
    /// </summary>
    public bool CanCrop
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be blurred.
    /// </summary>
    public bool CanBlur
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be sharpened.
    /// </summary>
    public bool CanSharpen
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be greyscaled.
    /// </summary>
    public bool CanGrayscale
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the contrast of the current image can be increased.
    /// </summary>
    public bool CanIncreaseContrast
    {
      get
      {
        return this.CurrentContrastFactor < 5;
      }
    }

    /// <summary>
    /// Gets whether the contrast of the current image can be decreased.
    /// </summary>
    public bool CanDecreaseContrast
    {
      get
      {
        return this.CurrentContrastFactor > 0.1f;
      }
    }

    /// <summary>
    /// Gets whether the brightness of the current image can be increased.
    /// </summary>
    public bool CanIncreaseBrightness
    {
      get
      {
        return this.CurrentBrightnessFactor < 1;
      }
    }

    /// <summary>
    /// Gets whether the brightness of the current image can be decreased.
    /// </summary>
    public bool CanDecreaseBrightness
    {
      get
      {
        return this.CurrentBrightnessFactor > -1;
      }
    }

    /// <summary>
    /// Gets whether the zoom-in operation can be carried out on the current image.
    /// </summary>
    public bool CanZoomIn
    {
      get
      {
        return this.ZoomFactor < 5;
      }
    }

    /// <summary>
    /// Gets whether the 100% zoom operation can be carried out on the current image.
    /// </summary>
    public bool CanZoom100Percent
    {
      get
      {
        return Math.Abs(this.ZoomFactor - 1) > 0.001;
      }
    }

    /// <summary>
    /// Gets whether the zoom-out operation can be carried out on the current image.
    /// </summary>
    public bool CanZoomOut
    {
      get
      {
        return this.ZoomFactor > ImageEditControl.MinAvailableZoomFactor;
      }
    }

    /// <summary>
    /// Gets whether the current image can be rotated clockwise.
    /// </summary>
    public bool CanRotateClockwise
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be rotated anticlockwise.
    /// </summary>
    public bool CanRotateAntiClockwise
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be flipped horizontally.
    /// </summary>
    public bool CanFlipHorizontally
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be flipped vertically.
    /// </summary>
    public bool CanFlipVertically
    {
      get
      {
        return this.RealImageField != null;
      }
    }

    /// <summary>
    /// Gets whether the current image can be cancelled out of "crop mode".
    /// </summary>
    public bool CanCancelCrop
    {
      get
      {
        return this.IsCroppingActive;
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Rebuilds the displayed image from the real image at the current zoom factor.
    /// </summary>
    /// <param name="force">True to always rescale the real image.</param>
    private void updateDisplayImageFromRealImage(bool force)
    {
      if (this.RealImageField != null)
      {
        if (this.DisplayImageOriginalField == null ||
            Math.Abs(this.PreviousZoomFactorField - this.ZoomFactor) > 0.001 ||
            force)
        {
          this.DisplayImageOriginalField = ImageScaler.ScaleImage(
            this.RealImageField,
            (int)(this.RealImageField.Width * this.ZoomFactor),
            (int)(this.RealImageField.Height * this.ZoomFactor));
          this.PreviousZoomFactorField = this.ZoomFactor;
        }

        ImageManipulations.AssignImage(out this.DisplayImageField, this.DisplayImageOriginalField.Clone() as Image);

        if (this.IsCroppingActive)
        {
          this.DrawCropRectangle();
        }
      }
      else
      {
        this.DisplayImageField = null;
      }

      this.pictureBox.Image = this.DisplayImageField;

      if (force)
      {
        this.PicturePanel_SizeChanged(null, null);
      }

      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Draws the crop frame and its corner handles onto the displayed image.
    /// </summary>
    private void DrawCropRectangle()
    {
      using (Graphics graphics = Graphics.FromImage(this.DisplayImageField))
      {
        Rectangle frame = this.DisplayCropRectangle;
        graphics.DrawRectangle(Pens.Black, frame);
        frame.Inflate(1, 1);
        graphics.DrawRectangle(Pens.Cyan, frame);
        frame.Inflate(-2, -2);
        graphics.DrawRectangle(Pens.Cyan, frame);

        Rectangle rc = this.DisplayCropRectangle;
        Point[] corners = new Point[]
        {
          new Point(rc.Left, rc.Top),
          new Point(rc.Right, rc.Top),
          new Point(rc.Left, rc.Bottom),
          new Point(rc.Right, rc.Bottom)
        };

        foreach (Point corner in corners)
        {
          Rectangle handle = new Rectangle(corner.X - 4, corner.Y - 4, 8, 8);
          handle.Inflate(1, 1);
          graphics.FillRectangle(Brushes.Black, handle);
          handle.Inflate(-1, -1);
          graphics.FillRectangle(Brushes.Cyan, handle);
        }
      }
    }

    /// <summary>
    /// Updates the UI.
    /// </summary>
    /// <param name="information">Contains generic information about the update.</param>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (this.UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);

        if (object.ReferenceEquals(this.RealImageField, this.UndoImageField) == false)
        {
          this.notifyNeedUpdateUI(information);
        }
      }
    }

    /// <summary>
    /// Undoes the last editing operation.
    /// </summary>
    public void PerformUndoEditing()
    {
      this.CancelCropping();
      this.UndoLastOperation();

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Resizes the current image to a "small" size.
    /// </summary>
    public void PerformResizeSmall()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      if (this.RealImageField.Width > AssetManagementImagesUIHelper.ImageScaleSize1.Width)
      {
        ImageManipulations.AssignImage(out this.RealImageField, ImageScaler.ReduceSizeProportionallyX(this.RealImageField, AssetManagementImagesUIHelper.ImageScaleSize1.Width));
        this.updateDisplayImageFromRealImage(true);
      }

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Resizes the current image to a "normal" size.
    /// </summary>
    public void PerformResizeNormal()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      if (this.RealImageField.Width > AssetManagementImagesUIHelper.ImageScaleSize2.Width)
      {
        ImageManipulations.AssignImage(out this.RealImageField, ImageScaler.ReduceSizeProportionallyX(this.RealImageField, AssetManagementImagesUIHelper.ImageScaleSize2.Width));
        this.updateDisplayImageFromRealImage(true);
      }

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Resizes the current image to a "large" size.
    /// </summary>
    public void PerformResizeLarge()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      if (this.RealImageField.Width > AssetManagementImagesUIHelper.ImageScaleSize3.Width)
      {
        ImageManipulations.AssignImage(out this.RealImageField, ImageScaler.ReduceSizeProportionallyX(this.RealImageField, AssetManagementImagesUIHelper.ImageScaleSize3.Width));
        this.updateDisplayImageFromRealImage(true);
      }

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Resizes the current image to a size chosen by the user.
    /// </summary>
    public void PerformResizeCustom()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      using (EditImageScaleForm dialog = new EditImageScaleForm())
      {
        dialog.Image = this.RealImageField;
        ImageManipulations.AssignImage(out this.SaveRealImageField, this.RealImageField.Clone() as Image);
        DialogResult result;
        try
        {
          dialog.PreviewScale += this.dialog_PreviewScale;
          result = dialog.ShowDialog(this);
        }
        finally
        {
          ImageManipulations.AssignImage(out this.RealImageField, this.SaveRealImageField);
        }

        if (result == DialogResult.OK)
        {
          ImageManipulations.AssignImage(out this.RealImageField, dialog.Image);
          this.updateDisplayImageFromRealImage(true);
        }
        else
        {
          this.updateDisplayImageFromRealImage(true);
        }
      }

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Makes a scale preview of the real image.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">Event arguments.</param>
    private void dialog_PreviewScale(object sender, EditImageScaleForm.PreviewScaleEventArgs e)
    {
      ImageManipulations.AssignImage(out this.RealImageField, ImageScaler.ReduceSizeProportionally(this.SaveRealImageField.Clone() as Image, Math.Max(2, e.Width), Math.Max(2, e.Height)));
      this.updateDisplayImageFromRealImage(true);
    }

    /// <summary>
    /// Crops the current image.
    /// </summary>
    public void PerformCrop()
    {
      if (this.IsCroppingActive)
      {
        this.FinishCropping();
      }
      else
      {
        this.StartCropping();
      }

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Sharpens the current image.
    /// </summary>
    public void PerformSharpen()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.SharpenImage(this.RealImageField));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    public void PerformIncreaseBrightness()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      this.CurrentBrightnessFactor += StepBrightnessFactor;
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.AdjustImageBrightnessLevel(this.RealImageField, StepBrightnessFactor));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    public void PerformDecreaseBrightness()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      this.CurrentBrightnessFactor -= StepBrightnessFactor;
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.AdjustImageBrightnessLevel(this.RealImageField, -StepBrightnessFactor));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Blurs the current image.
    /// </summary>
    public void PerformBlur()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.SmoothImage(this.RealImageField));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Carries out the "IncreaseContrast" operation on the current image.
    /// </summary>
    public void PerformIncreaseContrast()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      this.CurrentContrastFactor += StepContrastFactor;
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.AdjustImageContrastLevel(this.RealImageField, 1.1f));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Carries out the "DecreaseContrast" operation on the current image.
    /// </summary>
    public void PerformDecreaseContrast()
    {
      this.CancelCropping();
      this.FillUndoBuffer();

      this.CurrentContrastFactor -= StepContrastFactor;
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.AdjustImageContrastLevel(this.RealImageField, 0.9f));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Sets the current image to Greyscale.
    /// </summary>
    public void PerformGreyscale()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.GrayscaleImage(this.RealImageField));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Reloads the current image.
    /// </summary>
    public void PerformResetImage()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      this.ReloadImage();

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Zooms into the image.
    /// </summary>
    public void PerformZoomIn()
    {
      this.CancelCropping();
      for (int index = 0; index < AvailableZoomFactorsField.Length - 1; ++index)
      {
        if (Math.Abs(AvailableZoomFactorsField[index] - ZoomFactor) < 0.001)
        {
          ZoomFactor = AvailableZoomFactorsField[index + 1];
          break;
        }
      }

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Zooms the image to 100%.
    /// </summary>
    public void PerformZoom100Percent()
    {
      if (!this.DesignMode)
      {
        this.CancelCropping();
        ZoomFactor = 1;

        this.PerformUpdateUI();
      }
    }

    /// <summary>
    /// Zooms out of the image.
    /// </summary>
    public void PerformZoomOut()
    {
      this.CancelCropping();
      for (int index = 1; index < AvailableZoomFactorsField.Length; ++index)
      {
        if (Math.Abs(AvailableZoomFactorsField[index] - ZoomFactor) < 0.001)
        {
          ZoomFactor = AvailableZoomFactorsField[index - 1];
          break;
        }
      }

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Handles the SizeChanged event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void PicturePanel_SizeChanged(object sender, EventArgs e)
    {
      if (this.DesignMode)
      {
        return;
      }

      if (this.DisplayImageField == null)
      {
        this.pictureBox.Width = this.PicturePanel.ClientRectangle.Width;
        this.pictureBox.Height = this.PicturePanel.ClientRectangle.Height;
      }
      else
      {
        this.pictureBox.Width = this.DisplayImageField.Width > this.PicturePanel.ClientRectangle.Width ? this.DisplayImageField.Width : this.PicturePanel.ClientRectangle.Width;
        this.pictureBox.Height = this.DisplayImageField.Height > this.PicturePanel.ClientRectangle.Height ? this.DisplayImageField.Height : this.PicturePanel.ClientRectangle.Height;
      }

      this.PicturePanel.ScrollControlIntoView(this.pictureBox);
      this.PicturePanel.AutoScrollPosition = new System.Drawing.Point(0, 0);
    }

    /// <summary>
    /// Reloads the current image.
    /// </summary>
    private void ReloadImage()
    {
      if (this.ImageFilePath != null && ZlpIOHelper.FileExists(this.ImageFilePath))
      {
        ImageManipulations.AssignImage(out this.RealImageField, ImageHelper.LoadImage(this.ImageFilePath));

        this.updateDisplayImageFromRealImage(true);
        this.pictureBox.Image = this.DisplayImageField;
        this.CurrentContrastFactor = DefaultContrastFactor;
        this.CurrentBrightnessFactor = DefaultBrightnessFactor;
      }
      this.PicturePanel_SizeChanged(null, null);
      this.PerformUpdateUI();
    }

    /// <summary>
    /// Gets/sets the path of the image file being edited.
    /// </summary>
    public string ImageFilePath { get; set; }

    /// <summary>
    /// Checks, whether the image needs to be saved. If so, saves it.
    /// </summary>
    public void CheckSaveImage()
    {
      if (this.DesignMode)
      {
        return;
      }

      if (this.IsCroppingActive)
      {
        this.FinishCropping();
      }

      this.saveImage();
    }

    /// <summary>
    /// Saves the current image to ImageFile, changed image path if needed.
    /// </summary>
    private void saveImage()
    {
      if ((this.RealImageField != null) && (this.ImageFilePath != null))
      {
        LogCentral.Current.LogInfo(string.Format("About to write image to file '{0}'.", this.ImageFilePath));

        this.ImageFilePath = ImageHelper.SaveImage(this.RealImageField, this.ImageFilePath);
      }
      else
      {
        LogCentral.Current.LogInfo(string.Format("NOT writing image to file '{0}', because either the image or the image path is NULL.", this.ImageFilePath));
      }
    }

    /// <summary>
    /// Handles the Load event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void ImageEditControl_Load(object sender, EventArgs e)
    {
      if (this.DesignMode)
      {
        return;
      }

      this.ReloadImage();
      this.ZoomFactor = ConvertHelper.ToDouble(PersistanceHelper.RestoreValue("EditImageDialog.ZoomFactor", this.ZoomFactor));

      Form form = this.FindForm();
      if (form != null)
      {
        form.Closing += this.form_Closing;
        form.Disposed += this.form_Disposed;
      }
    }

    /// <summary>
    /// Handles the Disposed event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void form_Disposed(object sender, EventArgs e)
    {
      this.freeResources();
    }

    /// <summary>
    /// Handles the Closing event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void form_Closing(object sender, CancelEventArgs e)
    {
      if (this.DesignMode)
      {
        return;
      }

      PersistanceHelper.SaveValue("EditImageDialog.ZoomFactor", this.ZoomFactor);

      this.freeResources();
    }

    /// <summary>
    /// Frees all managed and unmanaged resources (eg. images).
    /// </summary>
    private void freeResources()
    {
      ImageManipulations.CheckDispose(ref this.RealImageField);
      ImageManipulations.CheckDispose(ref this.UndoImageField);
      ImageManipulations.CheckDispose(ref this.DisplayImageOriginalField);
      ImageManipulations.CheckDispose(ref this.DisplayImageField);
      ImageManipulations.CheckDispose(ref this.SaveRealImageField);
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Handles the MouseDown event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void PictureBox_MouseDown(object sender, MouseEventArgs e)
    {
      if (!this.DesignMode)
      {
        if (this.IsCroppingActive)
        {
          this.MouseDragIndexField = this.CropHitTest(new Point(e.X, e.Y));
        }
      }
    }

    /// <summary>
    /// Handles the MouseLeave event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void PictureBox_MouseLeave(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        if (this.IsCroppingActive && (this.MouseDragIndexField < 0))
        {
          this.Cursor = Cursors.Default;
        }
      }
    }

    /// <summary>
    /// Performs a hit test in the control for the given point.
    /// </summary>
    /// <param name="p">The point to test.</param>
    /// <returns>An index pointing to the hit area (0..7) or -1 for none.</returns>
    private int CropHitTest(Point p)
    {
      int index = 0;
      foreach (Rectangle rc in this.HitTestBorderRectangles)
      {
        if (rc.Contains(p))
        {
          return index;
        }
        index++;
      }
      return -1;
    }

    /// <summary>
    /// Handles the MouseMove event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void PictureBox_MouseMove(object sender, MouseEventArgs e)
    {
      if (!this.DesignMode)
      {
        if (this.IsCroppingActive)
        {
          int newHitIndex = this.CropHitTest(new Point(e.X, e.Y));

          if (e.Button == MouseButtons.None)
          {
            this.Cursor = (newHitIndex >= 0) ? this.CropCursorsField[newHitIndex] : Cursors.Default;
          }
          else if (this.MouseDragIndexField >= 0)
          {
            Rectangle rcOld = this.RealCropRectangleField;
            int mouseXRight = (int)(e.X / this.ZoomFactor);
            int mouseYBottom = (int)(e.Y / this.ZoomFactor);

            int realLeft = rcOld.Left;
            int realTop = rcOld.Top;
            int realRight = rcOld.Right;
            int realBottom = rcOld.Bottom;
            switch (this.MouseDragIndexField)
            {
              case 0:
                realLeft = mouseXRight;
                realTop = mouseYBottom;
                break;
              case 1:
                realRight = mouseXRight;
                realTop = mouseYBottom;
                break;
              case 2:
                realLeft = mouseXRight;
                realBottom = mouseYBottom;
                break;
              case 3:
                realRight = mouseXRight;
                realBottom = mouseYBottom;
                break;
              case 4:
                realTop = mouseYBottom;
                break;
              case 5:
                realRight = mouseXRight;
                break;
              case 6:
                realBottom = mouseYBottom;
                break;
              case 7:
                realLeft = mouseXRight;
                break;
            }

            if (realRight < realLeft)
            {
              realRight = realLeft + 1;
            }
            if (realBottom < realTop)
            {
              realBottom = realTop + 1;
            }

            if (realLeft < 0)
            {
              realLeft = 0;
            }
            if (realTop < 0)
            {
              realTop = 0;
            }
            if (realRight > this.RealImageField.Width)
            {
              realRight = this.RealImageField.Width;
            }
            if (realBottom > this.RealImageField.Height)
            {
              realBottom = this.RealImageField.Height;
            }
            if (realLeft >= realRight)
            {
              realLeft = realRight - 1;
            }
            if (realTop >= realBottom)
            {
              realTop = realBottom - 1;
            }

            this.RealCropRectangleField = new Rectangle(realLeft, realTop, realRight - realLeft, realBottom - realTop);
            this.updateDisplayImageFromRealImage(false);
          }
        }
      }
    }

    /// <summary>
    /// Gets the crop rectangle in display coordinates.
    /// </summary>
    private Rectangle DisplayCropRectangle
    {
      get
      {
        Point realTopLeft = new Point(this.RealCropRectangleField.Left, this.RealCropRectangleField.Top);
        Point realotherCorner = new Point(this.RealCropRectangleField.Width, this.RealCropRectangleField.Height);
        Point displayTopLeft = this.TranslateRealPointToDisplayPoint(realTopLeft);
        Point displayOtherCorner = this.TranslateRealPointToDisplayPoint(realotherCorner);

        return new Rectangle(displayTopLeft.X, displayTopLeft.Y, displayOtherCorner.X, displayOtherCorner.Y);
      }
    }

    /// <summary>
    /// Handles the MouseUp event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void PictureBox_MouseUp(object sender, MouseEventArgs e)
    {
      if (this.IsCroppingActive)
      {
        this.MouseDragIndexField = -1;
      }
    }

    /// <summary>
    /// Handles the KeyDown event.
    /// </summary>
    /// <param name="keyCode">The key code.</param>
    /// <returns>True for handled, false for not.</returns>
    public bool HandleKeyDown(Keys keyCode)
    {
      if (!this.DesignMode)
      {

        bool handled = false;
        if (this.IsCroppingActive)
        {
          if (keyCode == Keys.Escape)
          {
            this.CancelCropping();

            handled = true;
          }
          else if (keyCode == Keys.Return)
          {
            this.FinishCropping();

            handled = true;
          }

          this.PerformUpdateUI();
        }
        return handled;
      }
      return false;
    }

    /// <summary>
    /// Starts the cropping operation with initial values.
    /// </summary>
    private void StartCropping()
    {
      this.IsCroppingActive = true;

      int w = (int)(this.RealImageField.Width * 0.05);
      int h = (int)(this.RealImageField.Height * 0.05);
      this.RealCropRectangleField = new Rectangle(w, h, this.RealImageField.Width - (2 * w), this.RealImageField.Height - (2 * h));
      this.updateDisplayImageFromRealImage(true);
      this.DrawCropRectangle();

      this.PerformUpdateUI();
    }

    #region notifyNeedUpdateUI event
    /// <summary>
    /// Event arguments for imageEditNotifyNeedUpdateUI.
    /// </summary>
    internal class imageEditNotifyNeedUpdateUIEventArgs : EventArgs
    {
      public UpdateUIInformation Information { get; internal set; }

      public imageEditNotifyNeedUpdateUIEventArgs()
      {
      }
    }

    /// <summary>
    /// NeedUpdateUI event.
    /// </summary>
    public event EventHandler NeedUpdateUI;

    /// <summary>
    /// Raises the NeedUpdateUI event.
    /// </summary>
    /// <param name="information">UI update request information.</param>
    private void notifyNeedUpdateUI(UpdateUIInformation information)
    {
      EventHandler handler = this.NeedUpdateUI;
      if (handler != null)
      {
        imageEditNotifyNeedUpdateUIEventArgs args = new imageEditNotifyNeedUpdateUIEventArgs();
        args.Information = information;
        handler(this, args);
      }
    }
    #endregion

    /// <summary>
    /// Cancels out of the cropping operation.
    /// </summary>
    private void CancelCropping()
    {
      this.IsCroppingActive = false;
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Finishes the cropping operation.
    /// </summary>
    private void FinishCropping()
    {
      this.FillUndoBuffer();

      this.IsCroppingActive = false;
      this.Cursor = Cursors.Default;
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.CropImage(this.RealImageField, this.RealCropRectangleField));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Copies over the RealImage to the UndoImage.
    /// </summary>
    private void FillUndoBuffer()
    {
      if (this.RealImageField != null)
      {
        ImageManipulations.AssignImage(out this.UndoImageField, this.RealImageField.Clone() as Image);
      }
      else
      {
        this.UndoImageField = null;
      }
    }

    /// <summary>
    /// Reverts back to UndoImage image.
    /// </summary>
    private void UndoLastOperation()
    {
      this.RealImageField = this.UndoImageField;
      this.UndoImageField = null;
      this.updateDisplayImageFromRealImage(true);
    }

    /// <summary>
    /// Updates display coordsnates from a real point.
    /// </summary>
    /// <param name="realPoint">The real point to translate into display coordinates.</param>
    /// <returns>The converted (display) coordinates.</returns>
    private Point TranslateRealPointToDisplayPoint(Point realPoint)
    {
      int x = (int)(realPoint.X * ZoomFactor);
      int y = (int)(realPoint.Y * ZoomFactor);
      return new Point(x, y);
    }

    /// <summary>
    /// Cancels the crop operation and return back to normal state.
    /// </summary>
    public void PerformCancelCrop()
    {
      this.CancelCropping();
      this.PerformUpdateUI();
    }

    /// <summary>
    /// Rotates the image clockwise.
    /// </summary>
    public void PerformRotateClockwise()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.RotateImage(this.RealImageField, 90.0));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Rotates the image anticlockwise.
    /// </summary>
    public void PerformRotateAnticlockwise()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.RotateImage(this.RealImageField, -90.0));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Flips the image vertically.
    /// </summary>
    public void PerformFlipVertically()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.FlipImageVertically(this.RealImageField));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }

    /// <summary>
    /// Flips the image horizontally.
    /// </summary>
    public void PerformFlipHorizontally()
    {
      this.CancelCropping();
      this.FillUndoBuffer();
      ImageManipulations.AssignImage(out this.RealImageField, ImageManipulations.FlipImageHorizontally(this.RealImageField));
      this.updateDisplayImageFromRealImage(true);

      this.PerformUpdateUI();
    }
    #endregion
  }
}
