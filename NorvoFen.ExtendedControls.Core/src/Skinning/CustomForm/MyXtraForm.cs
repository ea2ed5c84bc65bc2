/*
 * A base dialog form that takes its font, text and background colors from the current skin, in the
 * constructor and again on load. When the skin asks for form skinning, it also takes the border
 * effect and glow colors. It keeps AutoScaleMode at None and lets WantProcessDialogKey handlers
 * decide dialog keys. Placement helpers put the form at the mouse, at RecommendedPosition or
 * centered on the parent, each clamped to the working area. After being shown with an owner, it
 * can warn when it is too large, drag its owner along while Ctrl is held, and nudge itself back on
 * screen after a resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.XtraEditors;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm
{
  public class MyXtraForm : XtraForm
  {
    /// <summary>
    /// OnLocationChanged reads this together with the disableMoveParentOnMyMove app setting and the
    /// Ctrl key.
    /// </summary>
    public bool MoveParentOnMyMoveAndControlKeyPressed { get; set; } = true;

    /// <summary>
    /// The offset of this form from its owner's top-left corner, captured in OnShown.
    /// OnLocationChanged uses it to move the owner with this form.
    /// </summary>
    private Point _parentOffset;
    /// <summary>
    /// Set only when OnShown runs with an owner. Until then, location and size changes do nothing
    /// extra.
    /// </summary>
    private bool _wasShown;

    public MyXtraForm()
    {
      AutoScaleMode = AutoScaleMode.None;

      this.Appearance.Font = ProducerSkinManager.Instance.Common?.DialogNormalControlFont;

      ProducerSingleSkinInfoBase skinSkin = ProducerSkinManager.Instance.CurrentSkin;
      ForeColor = skinSkin.DialogElementAppearanceInfos.DialogElementTextColor;
      BackColor = skinSkin.DialogElementAppearanceInfos.DialogBackgroundColor;

      // Glow colors are set only when the skin wants form skinning and its border effect is Glow.
      // GetFormBorderEffect reports the same effect.
      if (skinSkin.WantFormSkinning)
      {
        if (skinSkin.FormBorderEffect == FormBorderEffect.Glow)
        {
          ActiveGlowColor = skinSkin.DialogElementAppearanceInfos.FormActiveGlowColor;
          InactiveGlowColor = skinSkin.DialogElementAppearanceInfos.FormInactiveGlowColor;
        }
      }
    }

    protected override void WndProc(ref Message msg)
    {
      base.WndProc(ref msg);
    }

    private const int WM_CTLCOLORDLG = 0x0136;
    private const int WM_ERASEBKGND = 0x14;

    /// <summary>
    /// Set while OnSizeChanged repositions the form, so that a nested OnSizeChanged call does not
    /// reposition it again.
    /// </summary>
    private bool _insideAutoPosition;

    public bool DesignMode => DesignModeHelper.IsDesignMode;

    /// <summary>
    /// Hides the base property. Reads always give None, and any assignment stores None.
    /// </summary>
    public new AutoScaleMode AutoScaleMode { get => AutoScaleMode.None; set => base.AutoScaleMode = AutoScaleMode.None; }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Reapplied after base.OnLoad so that values set after construction are replaced by the
      // current skin's.
      AutoScaleMode = AutoScaleMode.None;
      Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;

      this.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
      this.BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
    }

    public event EventHandler<WantProcessDialogKeyEventArgs> WantProcessDialogKey;
    /// <summary>
    /// A handler can set Result to decide the key itself, and a null Result falls through to the
    /// base handling. All handlers share one args object, so the last one to set Result wins.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      EventHandler<WantProcessDialogKeyEventArgs> handler = this.WantProcessDialogKey;
      if (handler != null)
      {
        WantProcessDialogKeyEventArgs args = new WantProcessDialogKeyEventArgs(keyData);
        handler(this, args);
        if (args.Result.HasValue)
        {
          return args.Result.Value;
        }
      }
      return base.ProcessDialogKey(keyData);
    }
    
    /// <summary>
    /// Empty hooks for derived dialogs to override. This class does not call them.
    /// </summary>
    protected virtual void InitiallyFillLists()
    {
    }

    protected virtual void FillItemToControls()
    {
    }

    protected virtual void FillControlsToItem()
    {
    }

    protected virtual void ValidateItem()
    {
    }

    /// <summary>
    /// Returns the zero-based index of the first item for which finder returns true, or -1 when
    /// nothing matches or the list is empty. For example, items A, B, C with a finder for B return
    /// 1.
    /// </summary>
    public static int FindListControlIndex(ComboBoxEdit listControl, Predicate<object> finder)
    {
      int i = 0;
      foreach (object listItem in listControl.Properties.Items)
      {
        if (finder(listItem))
        {
          return i;
        }

        i++;
      }
      return -1;
    }

    /// <summary>
    /// Acts only for a form whose owner has no owner of its own. In every other case the position
    /// is left alone.
    /// </summary>
    public void PositionAtMouse()
    {
      if (this.Owner != null)
      {
        if (this.Owner.Owner == null)
        {
          Point mousePosition = Control.MousePosition;
          Point pl = mousePosition;
          {
            // Shifts the top-left corner up and left by half the cursor size. A 32x32 cursor at
            // (500,400) puts the form at (484,384).
            mousePosition.Offset(-this.Cursor.Size.Width / 2, -this.Cursor.Size.Height / 2);
            this.StartPosition = FormStartPosition.Manual;
            this.Location = mousePosition;

            // The screen is taken from the unshifted mouse point.
            Screen screen = Screen.FromPoint(pl);

            // Left and top are clamped first, then right and bottom are pulled back in. A form
            // larger than the working area therefore ends with its right or bottom edge aligned
            // and its left or top edge off screen.
            if (this.Left < screen.WorkingArea.Left)
            {
              this.Left = screen.WorkingArea.Left;
            }
            if (this.Top < screen.WorkingArea.Top)
            {
              this.Top = screen.WorkingArea.Top;
            }
            if (this.Right > screen.WorkingArea.Right)
            {
              this.Left -= this.Right - screen.WorkingArea.Right;
            }
            if (this.Bottom > screen.WorkingArea.Bottom)
            {
              this.Top -= this.Bottom - screen.WorkingArea.Bottom;
            }
          }
        }
      }
    }

    /// <summary>
    /// When this is set, CheckDoPositionAtRecommendedPosition places the form there. When it is
    /// null, that method changes nothing and returns false.
    /// </summary>
    public Point? RecommendedPosition { get; set; }
    public bool WarnIfTooLargeForScreen { get; set; }
    public bool WantAutoPositionWhenClippedDuringSizeChange { get; set; }

    /// <summary>
    /// Falls back to CenterToParent when no recommended position is set.
    /// </summary>
    public void CheckDoPositionAtRecommendedPositionOrCenterToParent()
    {
      if (!CheckDoPositionAtRecommendedPosition())
      {
        this.CenterToParent();
      }
    }

    public bool CheckDoPositionAtRecommendedPosition()
    {
      if (RecommendedPosition != null)
      {
        this.StartPosition = FormStartPosition.Manual;
        this.Location = RecommendedPosition.Value;

        // Clamps the form like PositionAtMouse does, using the screen that contains the
        // recommended point.
        Screen screen = Screen.FromPoint(RecommendedPosition.Value);

        if (this.Left < screen.WorkingArea.Left)
        {
          this.Left = screen.WorkingArea.Left;
        }
        if (this.Top < screen.WorkingArea.Top)
        {
          this.Top = screen.WorkingArea.Top;
        }
        if (this.Right > screen.WorkingArea.Right)
        {
          this.Left -= this.Right - screen.WorkingArea.Right;
        }
        if (this.Bottom > screen.WorkingArea.Bottom)
        {
          this.Top -= this.Bottom - screen.WorkingArea.Bottom;
        }

        return true;
      }
      return false;
    }

    /// <summary>
    /// A hook called at the start of every Dispose(bool) call, before base disposal, whether
    /// disposing is true or false.
    /// </summary>
    protected virtual void OnDisposing(EventArgs args)
    {

    }

    protected override void Dispose(bool disposing)
    {
      OnDisposing(EventArgs.Empty);

      base.Dispose(disposing);
    }

    /// <summary>
    /// Supplies the caption for the size warning. When it is unset, the caption is empty.
    /// </summary>
    public static Func<string> GetApplicationTitle { get; set; }

    protected override void OnShown(EventArgs e)
    {
      // Only a form with an owner records the offset and marks itself shown. This keeps the move
      // and resize handling off for ownerless forms.
      if (this.Owner != null)
      {
        _parentOffset = new Point(this.Left - this.Owner.Left, this.Top - this.Owner.Top);
        _wasShown = true;
      }

      // The size check runs after base.OnShown, so Shown handlers have already run.
      base.OnShown(e);
      
      if (WarnIfTooLargeForScreen)
      {
        Rectangle bounds = Screen.FromControl(this).WorkingArea;
        Rectangle formBounds = new Rectangle(this.Location, this.Size);

        // Only sizes are compared with the working area of the screen holding the form, so its
        // position does not matter. Exceeding both width and height gives the combined message.
        bool isTooWide = formBounds.Width > bounds.Width;
        bool isTooHigh = formBounds.Height > bounds.Height;
        string msg = null;
        if (isTooWide && isTooHigh)
        {
          msg = "Das Fenster ist zu groß für Ihre aktuelle Bildschirmauflösung.";
        }
        else if (isTooWide)
        {
          msg = "Das Fenster ist zu breit für Ihre aktuelle Bildschirmauflösung.";
        }
        else if (isTooHigh)
        {
          msg = "Das Fenster ist zu hoch für Ihre aktuelle Bildschirmauflösung.";
        }
        if (!string.IsNullOrEmpty(msg))
        {
          {
            MyMessageBox.MessageBoxShow(new MyMessageBoxInformation()
            {
              Owner = this,
              Caption = GetApplicationTitle?.Invoke() ?? string.Empty,
              Text = msg,
              Buttons = MessageBoxButtons.OK,
              Icon = MessageBoxIcon.Warning,
              CenterMode = MyMessageBoxInformation.CenterModeType.Screen,
            });
          }
        }
      }
    }

    /// <summary>
    /// Evaluated on each access by converting the appSettings value through ConvertHelper.
    /// </summary>
    static private bool disableMoveParentOnMyMove => ConvertHelper.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["disableMoveParentOnMyMove"]);

    protected override void OnLocationChanged(EventArgs e)
    {
      // The owner moves only when all of these hold: this form was shown with an owner, the
      // property allows it, the app setting does not disable it, Ctrl is held, and the owner has
      // an owner. The owner keeps the offset from OnShown, so an offset of (40,30) with this form
      // moved to (300,200) puts the owner at (260,170).
      if (_wasShown && this.Owner != null && MoveParentOnMyMoveAndControlKeyPressed)
      {
        if (!disableMoveParentOnMyMove)
        {
          if (ModifierKeys.HasFlag(Keys.Control))
          {
            if (this.Owner.Owner != null)
            {
              this.Owner.Location = new Point(this.Left - _parentOffset.X, this.Top - _parentOffset.Y);
            }
          }
        }
      }

      // The base LocationChanged handling runs after the owner has been moved.
      base.OnLocationChanged(e);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);

      if (_wasShown)
      {
        if (WantAutoPositionWhenClippedDuringSizeChange)
        {
          if (!_insideAutoPosition)
          {
            Rectangle bounds = Screen.FromControl(this).WorkingArea;
            Rectangle formBounds = new Rectangle(this.Location, this.Size);
            // When a resize leaves the form partly outside the working area, it is moved back
            // along a single axis, one pixel inside the crossed edge. It moves only along an axis
            // where it is smaller than the working area, checking top or left before bottom or
            // right, and a form too large on both axes stays put. For example, with a working area
            // 1080 high, a 600-high form whose bottom is at 1200 moves to Top 1080-600-1 = 479.
            if (formBounds.Top < bounds.Top || formBounds.Left < bounds.Left || formBounds.Bottom > bounds.Bottom || formBounds.Right > bounds.Right)
            {
              _insideAutoPosition = true;
              // The finally block clears the flag on the early returns as well.
              try
              {
                if (formBounds.Top < bounds.Top || formBounds.Left < bounds.Left)
                {
                  if (formBounds.Height < bounds.Height || formBounds.Width < bounds.Width)
                  {
                    if (formBounds.Top < bounds.Top && formBounds.Height < bounds.Height)
                    {
                      this.Top = bounds.Top + 1;
                      return;
                    }
                    if (formBounds.Left < bounds.Left && formBounds.Width < bounds.Width)
                    {
                      this.Left = bounds.Left + 1;
                      return;
                    }
                  }
                }
                else if (formBounds.Bottom > bounds.Bottom || formBounds.Right > bounds.Right)
                {
                  if (formBounds.Height < bounds.Height || formBounds.Width < bounds.Width)
                  {
                    if (formBounds.Bottom > bounds.Bottom && formBounds.Height < bounds.Height)
                    {
                      this.Top = bounds.Bottom - this.Height - 1;
                      return;
                    }
                    if (formBounds.Right > bounds.Right && formBounds.Width < bounds.Width)
                    {
                      this.Left = bounds.Right - this.Width - 1;
                      return;
                    }
                  }
                }
              }
              finally
              {
                _insideAutoPosition = false;
              }
            }
          }
        }
      }
    }

    protected override FormPainter CreateFormBorderPainter()
    {
      // The custom border painter is used only outside design mode.
      if (DesignModeHelper.IsDesignMode)
      {
        return base.CreateFormBorderPainter();
      }
      return new MyFormBorderPainter(this, LookAndFeel);
    }
    
    protected override FormBorderEffect GetFormBorderEffect()
    {
      // Without form skinning the stock effect is returned, which matches the constructor setting
      // glow colors only when skinning is on.
      if (ProducerSkinManager.Instance.CurrentSkin.WantFormSkinning)
      {
        return ProducerSkinManager.Instance.CurrentSkin.FormBorderEffect;
      }
      return FormBorderEffect.Default;
    }
  }
}
