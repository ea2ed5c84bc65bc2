/*
 * Displays a set of page templates as a grid of image buttons, one of which is selected, and
 * reports selection changes and double-clicks. Initialize stores the elements, rebuilds one
 * PageTemplateButton per element in a left-to-right flow that wraps into rows, and then selects
 * the initial index. A button becoming checked sets the selected index, which unchecks the other
 * buttons and raises SelectedIndexChanged. The selected index is a position both in the element
 * array and in the order of the buttons among the child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Specialized.PageTemplateSelection.Button;

namespace SolsaRel.Specialized.PageTemplateSelection
{
  [Designer(typeof(MySingleLineInputCustomerDesigner))]
  public class PageTemplateSelectionControl : Panel
  {

    public PageTemplatesDimensions Dimensions
    {
      get
      {
        return SkinHelper.PageTemplatesDimensions;
      }
    }

    /// <summary>
    /// Double buffering and full user painting are switched on only outside design mode.
    /// </summary>
    public PageTemplateSelectionControl()
    {
      BackColor = Dimensions.BackColor;

      if (!DesignModeHelper.IsDesignMode)
      {
        DoubleBuffered = true;
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.ResizeRedraw, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        UpdateStyles();
      }
    }

    protected override Padding DefaultMargin
    {
      get
      {
        return new Padding(0, 0, 0, 0);
      }
    }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override System.Drawing.Color BackColor
      {
          get
          {
            return Dimensions.BackColor;
          }
          set
          {
            base.BackColor = Dimensions.BackColor;
          }
      }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (DesignModeHelper.IsDesignMode)
      {
        using (HatchBrush brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
        {
          using (Pen pen = new Pen(brush))
          {
            // Dashed outline of the padded client area, drawn only in the designer. Inflate(-1,-1)
            // pulls it in so the right and bottom edges, which DrawRectangle draws one pixel
            // beyond the rectangle, stay visible.
            Rectangle r = new Rectangle(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top, ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
            r.Inflate(-1, -1);

            e.Graphics.DrawRectangle(pen, r);
          }
        }
      }
    }

    private PageTemplateElement[] _elements;
    /// <summary>
    /// SelectByTag reads the elements without a null check, so Initialize must run first.
    /// SelectedIndex is set after the rebuild so the new buttons receive the checked state, and
    /// SelectedIndexChanged is raised even if the index is unchanged.
    /// </summary>
    public void Initialize(PageTemplateElement[] elements, int initialIndex = 0)
    {
      _elements = elements;

      recreateControls();

      SelectedIndex = initialIndex;
    }


    private void recreateControls()
    {
      // Old buttons are copied out, removed and disposed before new ones are built. Controls then
      // holds only the new buttons, and oneButtonSize reads the first of them.
      Control[] oldControls = Controls.Cast<Control>().ToArray();
      Controls.Clear();
      foreach (Control oldControl in oldControls)
      {
        oldControl.Dispose();
      }

      int pX = Dimensions.GlobalPaddingX;
      int pY = Dimensions.GlobalPaddingY;

      int xx = pX;
      int yy = pY;

      int tabIndex = 0;
      int index = 0;

      // True when the next button starts a new row, which suppresses the ItemDistanceX gap before
      // it.
      bool previousButtonFittedInRow = false;
      foreach (PageTemplateElement element in _elements)
      {
        tabIndex++;
        if (index > 0)
        {
          if (!previousButtonFittedInRow)
          {
            xx += Dimensions.ItemDistanceX;
          }
        }

        previousButtonFittedInRow = false;

        if (xx > ClientSize.Width || xx + oneButtonSize.Width > ClientSize.Width)
        {
          xx = pX;
          yy += Dimensions.ItemDistanceY + oneButtonSize.Height;

          previousButtonFittedInRow = true;
        }

        Control c = addButton(tabIndex, index, xx, yy, element);
        index++;

        // After placing a button, the row continues only if another button as wide as the first
        // one still fits. Example: with a width of 300, padding of 10, buttons 100 wide and a gap
        // of 10, the first goes at 10 (xx becomes 110, and 210 ≤ 300). The second goes at 120 (xx
        // becomes 220, and 320 > 300), so the third starts a new row at x = 10 with no gap.
        xx += c.Width;
        if (xx <= ClientSize.Width)
        {
          if (xx + oneButtonSize.Width <= ClientSize.Width)
          {
            continue;
          }
        }

        xx = pX;
        yy += Dimensions.ItemDistanceY + oneButtonSize.Height;

        previousButtonFittedInRow = true;
      }
    }

    /// <summary>
    /// Size of the first child, used as the size of every button. It is Size.Empty before any
    /// button exists, so the first wrap check treats the button as zero wide.
    /// </summary>
    private Size oneButtonSize
    {
      get
      {
        if (Controls.Count <= 0)
        {
          return Size.Empty;
        }

        return Controls[0].Size;
      }
    }

    internal class ButtonTagInfo
    {
      public int Index { get; set; }
    }

    private Control addButton(int tabIndex, int index, int xPos, int yPos, PageTemplateElement element)
    {
      PageTemplateButton btn = new PageTemplateButton(element, this);

      btn.Left = xPos;
      btn.Top = yPos;

      btn.Height = Dimensions.SelectedHeight;


      btn.Anchor = AnchorStyles.Left;
      // The tag records the element's array position, which is read back when the button becomes
      // checked.
      btn.Tag = new ButtonTagInfo() { Index = index };

      btn.GroupIndex = 1;
      btn.AllowAllUnchecked = false;
      btn.TabIndex = tabIndex;
      btn.TabStop = false;

      btn.Image = element.Image;
      btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;

      btn.InternalCaptionOffset = Dimensions.InternalCaptionOffset;
      btn.InternalImageOffset = Dimensions.InternalImageOffset;

      (btn).CheckedChanged += button_CheckedChanged;
      (btn).DoubleClick += button_DoubleClick;

      Controls.Add(btn);

      return btn;
    }

    public event EventHandler SelectedIndexChanged;
    public event EventHandler ItemDoubleClick;

    private void button_DoubleClick(object sender, EventArgs e)
    {
      OnItemDoubleClick(EventArgs.Empty);
    }

    private void button_CheckedChanged(object sender, EventArgs e)
    {
      PageTemplateButton btn = (PageTemplateButton)sender;
      int index = ((ButtonTagInfo)btn.Tag).Index;
      // Unchecks are ignored, and so is rechecking the current index. Passing the sender as the
      // ignore argument keeps updateSelectedState from setting that same button again.
      if (!btn.Checked || index == _selectedIndex)
      {
        return;
      }

      SetSelectedIndex(index, sender);
    }



    private int _selectedIndex = -1;
    public int SelectedIndex
    {
      set
      {
        SetSelectedIndex(value, null);
      }
      get
      {
        return _selectedIndex;
      }
    }

    /// <summary>
    /// Raises SelectedIndexChanged on each call, even when the value is unchanged. No range check
    /// is made here; GetElementAt returns null for an index outside the elements.
    /// </summary>
    protected void SetSelectedIndex(int value, object ignore)
    {
      _selectedIndex = value;

      updateSelectedState(ignore);

      OnSelectedIndexChanged(EventArgs.Empty);
    }

    protected virtual void OnSelectedIndexChanged(EventArgs args)
    {
      SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void OnItemDoubleClick(EventArgs args)
    {
      ItemDoubleClick?.Invoke(this, EventArgs.Empty);
    }

    private void updateSelectedState(object ignore)
    {
      // Counts only PageTemplateButton children, in collection order, so the count matches the
      // index given to each button in addButton.
      int index = -1;
      foreach (Control c in Controls)
      {
        if (c is PageTemplateButton)
        {
          index++;
          PageTemplateButton btn = (PageTemplateButton)c;

          if (ignore == null || ignore != c)
          {
            btn.Checked = index == _selectedIndex;
          }
        }
      }
    }

    public int ElementCount
    {
      get
      {
        return _elements?.Length ?? 0;
      }
    }

    public PageTemplateElement GetSelectedElement()
    {
      return GetElementAt(SelectedIndex);
    }

    public void SelectByTag(object t)
    {
      // Selects the first element whose Tag equals t by object.Equals. If nothing matches, the
      // selection stays unchanged.
      for (int i = 0; i < _elements.Length; i++)
      {
        if (Equals(_elements[i].Tag, t))
        {
          SelectedIndex = i;
          return;
        }
      }
    }

    public PageTemplateElement GetElementAt(int index)
    {
      // Returns null before Initialize, and for -1 (the initial SelectedIndex) or any other index
      // out of range.
      if (_elements == null || index < 0 || index >= _elements.Length)
      {
        return null;
      }

      return _elements[index];
    }

  }
}
