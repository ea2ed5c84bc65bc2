/*
 * Shows a small skin-coloured delete icon that switches to a hover colour while the pointer is
 * over it, and raises DeleteClick when pressed. The picture box sits inside the control and
 * carries every mouse handler. Each handler calls checkShowImages with the normal or hover state,
 * and getImage renders the skin's SVG in the matching colour through the skin manager's image
 * store. The control's size is pinned to the scaled SVG size, which getSize computes once and
 * keeps in a static field shared by all instances. Every runtime handler is skipped in design
 * mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using EltaTor.Tools.Imaging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.PageContent.Articles.Styles.EditStyleField;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4
{
  public class DeleteHoverButtonControl : UserControl
  {
    #region Fields

    private readonly MyToolTipController _toolTipController;
    /// <summary>
    /// Null until the first getSize call; from then on it holds the scaled icon size for every
    /// instance.
    /// </summary>
    private static Size? _size;
    private PictureBox pictureBox;
    private IContainer components = null;

    #endregion Fields

    #region Constructors

    public DeleteHoverButtonControl()
    {
      InitializeComponent();
      // Created after InitializeComponent because ToolTipText below attaches the text to
      // pictureBox, which exists only from then on.
      _toolTipController = ArticleStyleFieldEditForm.CreateToolTipController();
      ToolTipText = "Wert löschen";

      if(!DesignModeHelper.IsDesignMode)
      {
        checkShowImages(false);
      }
    }

    #region Private Methods

    private static Size getSize()
    {
      if(!_size.HasValue)
      {
        var manager = ProducerSkinManager.Instance;
        var rh = manager.CurrentSkin.ExternalResources.Padding4ResourcesHolder;

        var image = (SvgImage)rh.DeleteImage;
        // Example: a 24 by 24 image with scale factor 0.5 gives 12 by 12; the int casts drop any
        // fractional part.
        _size = new Size((int)(image.Width * rh.DeleteImageScaleFactor),
                         (int)(image.Height * rh.DeleteImageScaleFactor));
      }

      return _size.GetValueOrDefault();
    }

    private static Image getImage(Color color)
    {
      var manager = ProducerSkinManager.Instance;
      var rh = manager.CurrentSkin.ExternalResources.Padding4ResourcesHolder;
      // The key differs for every ARGB colour, so the normal and hover images are stored under
      // separate entries.
      var image = ProducerSkinManager.Instance.GetCachedSvgImage(
                                                                 $"DeleteHoverButtonControl.Image.{color.A}-{color.R}-{color.G}-{color.B}",
                                                                 () => SvgHelper.RenderSvgToImage(rh.DeleteImage,
                                                                                                  new SvgHelperRenderInformation { Colorize = color, Size = getSize() }));
      return image;
    }

    #endregion Private Methods

    #endregion Constructors

    #region Properties

    protected override Size DefaultMinimumSize => getSize();

    protected override Size DefaultMaximumSize => getSize();

    /// <summary>
    /// The setter ignores the given value and stores the icon size instead, so layout code cannot
    /// resize the control.
    /// </summary>
    public override Size MinimumSize
    {
      get => getSize();
      set => base.MinimumSize = getSize();
    }

    public string ToolTipText
    {
      get => _toolTipController.GetToolTip(pictureBox);
      set => _toolTipController.SetToolTip(pictureBox,
                                           value);
    }

    public override Size MaximumSize
    {
      get => getSize();
      set => base.MaximumSize = getSize();
    }

    #endregion Properties

    #region Events...

    #region ...Click

    public event EventHandler DeleteClick;

    private void notifyClick()
    {
      DeleteClick?.Invoke(this,
                          EventArgs.Empty);
    }

    #endregion ...Click

    /// <summary>
    /// The click is raised on mouse down rather than on release, so no MouseUp or Click handler is
    /// involved.
    /// </summary>
    private void pictureBox_MouseDown(object sender,
                                      MouseEventArgs e)
    {
      if(!DesignModeHelper.IsDesignMode)
      {
        notifyClick();
      }
    }

    private void pictureBox_MouseEnter(object sender,
                                       EventArgs e)
    {
      if(!DesignModeHelper.IsDesignMode)
      {
        checkShowImages(true);
      }
    }

    private void pictureBox_MouseHover(object sender,
                                       EventArgs e)
    {
      if(!DesignModeHelper.IsDesignMode)
      {
        checkShowImages(true);
      }
    }

    /// <summary>
    /// Leave restores the normal colour, the same state the constructor sets up.
    /// </summary>
    private void pictureBox_MouseLeave(object sender,
                                       EventArgs e)
    {
      if(!DesignModeHelper.IsDesignMode)
      {
        checkShowImages(false);
      }
    }

    private void pictureBox_MouseMove(object sender,
                                      MouseEventArgs e)
    {
      if(!DesignModeHelper.IsDesignMode)
      {
        checkShowImages(true);
      }
    }

    private void checkShowImages(bool mouseOver)
    {
      var manager = ProducerSkinManager.Instance;
      var appearanceInfos = manager.CurrentSkin.Padding4AppearanceInfos;

      // The skin is read on every call, so the colours follow the current skin while the size
      // stays at its first computed value.
      pictureBox.Image = getImage(mouseOver ? appearanceInfos.DeleteColorHover : appearanceInfos.DeleteColorNormal);
    }

    #endregion Events...

    #region Component Designer generated code

    protected override void Dispose(bool disposing)
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      pictureBox = new PictureBox();
      ((ISupportInitialize)pictureBox).BeginInit();
      SuspendLayout();
      // 
      // pictureBox
      // 
      pictureBox.BackColor = Color.Transparent;
      pictureBox.Location = new Point(0, 0);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(16, 16);
      pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      pictureBox.TabIndex = 11;
      pictureBox.TabStop = false;
      pictureBox.MouseDown += pictureBox_MouseDown;
      pictureBox.MouseEnter += pictureBox_MouseEnter;
      pictureBox.MouseLeave += pictureBox_MouseLeave;
      pictureBox.MouseHover += pictureBox_MouseHover;
      pictureBox.MouseMove += pictureBox_MouseMove;
      // 
      // DeleteHoverButtonControl
      // 
      AutoScaleMode = AutoScaleMode.None;
      BackColor = Color.Transparent;
      Controls.Add(pictureBox);
      Cursor = Cursors.Hand;
      Name = "DeleteHoverButtonControl";
      Size = new Size(16, 16);
      ((ISupportInitialize)pictureBox).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion Component Designer generated code
  }
}
