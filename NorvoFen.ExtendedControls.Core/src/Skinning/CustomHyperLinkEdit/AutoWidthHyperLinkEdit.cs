/*
 * A link editor without border that, with AllowAutoWidth (on by default), sizes its width to its
 * caption: text width plus the image with its indent, plus what GetAddToWidth adds. The width
 * follows changes of text, font, image and creation. CalcMinHeight gives the height that shows one line of its caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class AutoWidthHyperLinkEdit : HyperLinkEdit
  {
    static AutoWidthHyperLinkEdit()
    {
      RepositoryItemAutoWidthHyperLinkEdit.Register();
    }

    /// <summary>
    /// A new link is as wide as its caption and has no border; the designer code of the forms
    /// writes AllowAutoWidth either way and NoBorder for every link.
    /// </summary>
    public AutoWidthHyperLinkEdit()
    {
      base.Properties.BorderStyle = BorderStyles.NoBorder;
      AllowAutoWidth = true;
    }

    public override string EditorTypeName => RepositoryItemAutoWidthHyperLinkEdit.EditorName;

    public new RepositoryItemAutoWidthHyperLinkEdit Properties => base.Properties as RepositoryItemAutoWidthHyperLinkEdit ?? new RepositoryItemAutoWidthHyperLinkEdit();

    private bool _allowAutoWidth;

    [DefaultValue(true)]
    public bool AllowAutoWidth
    {
      get { return _allowAutoWidth; }
      set
      {
        _allowAutoWidth = value;
        updateWidth();
      }
    }

    /// <summary>
    /// One line of the caption's font, or of the image when that is taller, plus the border.
    /// </summary>
    public int CalcMinHeight()
    {
      var font = base.Properties.Appearance.Font ?? Font;
      int height = TextRenderer.MeasureText(@"Ag", font).Height;
      var image = base.Properties.Image;
      if (image != null)
      {
        height = Math.Max(height, image.Height);
      }

      return height + 4;
    }

    /// <summary>
    /// Extra pixels on top of the measured width; none here.
    /// </summary>
    protected virtual int GetAddToWidth(int currentWidth)
    {
      return 0;
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      updateWidth();
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      updateWidth();
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      updateWidth();
    }

    protected override void OnPropertiesChanged()
    {
      base.OnPropertiesChanged();
      updateWidth();
    }

    private void updateWidth()
    {
      if (!AllowAutoWidth) return;

      var font = base.Properties.Appearance.Font ?? Font;
      int width = TextRenderer.MeasureText(Text ?? string.Empty, font).Width;

      var image = base.Properties.Image;
      if (image != null)
      {
        width += image.Width + AutoWidthHyperLinkEditViewInfo.ImageIndent;
      }

      width += GetAddToWidth(width);
      if (Width != width)
      {
        // Anchored to the right only, it grows to the left, as an auto-sized control does.
        if ((Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right)
        {
          SetBounds(Right - width, Top, width, Height);
        }
        else
        {
          Width = width;
        }
      }
    }

    private Color _colorBeforeHover = Color.Empty;

    /// <summary>The text colour while the mouse is over the link; empty keeps the colour.</summary>
    [DefaultValue(typeof(Color), "")]
    public Color HoverColor { get; set; } = Color.Empty;

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      if (!HoverColor.IsEmpty)
      {
        _colorBeforeHover = ForeColor;
        ForeColor = HoverColor;
      }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      if (!_colorBeforeHover.IsEmpty)
      {
        ForeColor = _colorBeforeHover;
        _colorBeforeHover = Color.Empty;
      }
    }
  }
}
