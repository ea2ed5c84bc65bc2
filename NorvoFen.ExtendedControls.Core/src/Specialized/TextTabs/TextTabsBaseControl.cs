/*
 * Builds a horizontal strip of text tab buttons inside a fixed-height panel, optionally divided by
 * thin separators, and tracks which tab is selected. Initialize stores the element array and
 * rebuilds every child control, laying them out left to right and then shifting them for center or
 * right alignment. Each button carries its element position in a ButtonTagInfo tag. Checking a
 * button flows back through button_CheckedChanged into SetSelectedIndex, which updates the other
 * buttons and raises SelectedIndexChanged. Height and BackColor always come from the Dimensions
 * object passed to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs.Separator;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs.Button;

// ReSharper disable VirtualMemberCallInConstructor

namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs;

public class TextTabsBaseControl : Panel
{
    #region Events 

    /// <summary>
    /// Raised after every SetSelectedIndex call, whether the change came from code or from a button
    /// click, and even when the index is unchanged or matches no button.
    /// </summary>
    public event EventHandler SelectedIndexChanged;

    #endregion

    #region Members

    /// <summary>
    /// Stays null until Initialize runs, so SelectByTag needs Initialize first, while ElementCount
    /// and GetElementAt return 0 and null before then.
    /// </summary>
    private TextTabElement[] _elements;
    /// <summary>
    /// -1 means no selection, and GetSelectedElement returns null for it.
    /// </summary>
    private int _selectedIndex = -1;

    #endregion

    #region Construction 

    protected TextTabsBaseControl(MyTextTabsDimensions dimensions)
    {
        // Must be assigned first because the Height and BackColor members set next both read
        // Dimensions, and their setters ignore the assigned value in favour of it.
        Dimensions = dimensions;

        Height = dimensions.GlobalHeight;
        BackColor = Dimensions.BackColor;

        // Read each time buttons and separators are created and when buttons are re-centred on
        // resize.
        ButtonHeight = Dimensions.SelectedHeight;

        // Double-buffered user painting is switched on only at run time, and UpdateStyles applies
        // the new style bits to an existing handle.
        if (!DesignModeHelper.IsDesignMode)
        {
            DoubleBuffered = true;

            SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.UserPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            UpdateStyles();
        }
    }

    #endregion

    #region Public Members

    /// <summary>
    /// elements must not be null, because recreateControls enumerates it. An out-of-range
    /// initialIndex, such as 3 with three elements, leaves SelectedIndex at its previous value and
    /// raises no event.
    /// </summary>
    public void Initialize(TextTabElement[] elements, int initialIndex = 0)
    {
        _elements = elements;
        // The buttons must exist before SelectedIndex is set, because updateSelectedState finds
        // them by walking Controls.
        recreateControls();

        if (initialIndex >= 0 && initialIndex < _elements.Length)
        {
            SelectedIndex = initialIndex;
        }
    }

    private void recreateControls()
    {
        // Copied to an array before Controls.Clear, so each old child can still be disposed after
        // it has been detached.
        var oldControls = Controls.Cast<Control>().ToArray();
        Controls.Clear();
        foreach (var oldControl in oldControls)
        {
            oldControl.Dispose();
        }

        int startX = Dimensions.GlobalPaddingX;

        // controlIndex numbers every child for TabIndex, separators included, while tabIndex
        // counts elements and becomes the button's tag index; with separators, three elements get
        // TabIndex 1, 2, 3, 4, 5 (button, separator, button, separator, button) and tag indexes 0,
        // 1, 2.
        int controlIndex = 0;
        int tabIndex = 0;

        foreach (var element in _elements)
        {
            controlIndex++;

            // The gap goes only before the second and later buttons, so the first one sits at
            // GlobalPaddingX; with padding 10, gap 5, buttons 50 wide and a separator 1 wide,
            // button 0 is at 10, the separator at 65 and button 1 at 71.
            if (Controls.Count > 0)
            {
                startX += Dimensions.ItemSeparatorDistanceX;

                // Color.Empty disables separators, and the buttons are then spaced by a single
                // gap.
                if (Dimensions.SeparatorColor != Color.Empty)
                {
                    var separator = addSeparator(controlIndex, startX);
                    startX += separator.Width + Dimensions.ItemSeparatorDistanceX;

                    controlIndex++;
                }
            }

            var control = addButton(controlIndex, tabIndex, startX, element);
            startX += control.Width;

            tabIndex++;
        }

        // Align controls
        switch (Dimensions.GlobalAlignment)
        {
            // Left is already laid out by the loop above; Center and Right recompute every
            // position from the panel's current Width.
            case TextTabAlignment.Left:
                break;
            case TextTabAlignment.Center:
                centerControls();
                break;
            case TextTabAlignment.Right:
                rightAlignControls();
                break;
            default:
                // Any other value throws after the children have already been created.
                throw new ArgumentOutOfRangeException();
        }
    }

    private int getTotalControlsWidth()
    {
        return Controls.Cast<Control>().Sum(control => control.Width);
    }

    private int getTotalControlsWidthPlusSpacing()
    {
        // Counts one gap per pair of neighbouring children, separators included, which matches
        // repositionControls; two 50-wide buttons and a 1-wide separator with gap 5 give 101 + 2 ×
        // 5 = 111.
        return getTotalControlsWidth() + (Controls.Count - 1) * Dimensions.ItemSeparatorDistanceX;
    }

    private void centerControls()
    {
        // Centering ignores GlobalPaddingX; with Width 300 and 111 of content the start is (300 −
        // 111) / 2 = 94, because integer division drops the half.
        int startX = (Width - getTotalControlsWidthPlusSpacing())/2;

        repositionControls(startX);
    }

    private void rightAlignControls()
    {
        // Right alignment keeps GlobalPaddingX on the right, so the same example starts at 300 −
        // 10 − 111 = 179.
        int startX = Width - Dimensions.GlobalPaddingX - getTotalControlsWidthPlusSpacing();

        repositionControls(startX);
    }

    private void repositionControls(int startX)
    {
        foreach (Control control in Controls)
        {
            // Children are placed in Controls order, which is the order recreateControls added
            // them.
            control.Left = startX;
            startX = control.Right + Dimensions.ItemSeparatorDistanceX;
        }
    }

    private Control addSeparator(int tabIndex, int xPos)
    {
        // The tabIndex argument becomes TabIndex. The separator is centred against GlobalHeight,
        // and unlike the buttons it is not re-centred by OnSizeChanged.
        var sep = new TextTabSeparator(this)
        {
            Left = xPos,
            Top = (Dimensions.GlobalHeight - ButtonHeight) / 2,
            Height = ButtonHeight,
            Anchor = getAnchor(),
            TabIndex = tabIndex,
            TabStop = false,
        };

        Controls.Add(sep);

        return sep;
    }

    // NB: This is what this control is about after all: The buttons ... 
    private Control addButton(int tabIndex, int index, int xPos, TextTabElement element)
    {
        // tabIndex receives the running child count for TabIndex, and index receives the element
        // position that button_CheckedChanged later reads from Tag.
        var btn = new TextTabButton(element, this)
        {
            Left = xPos,
            Top = (ClientRectangle.Height - ButtonHeight) / 2,
            Height = ButtonHeight,
            Anchor = getAnchor(),
            Tag = new ButtonTagInfo
            {
                Index = index
            },

            GroupIndex = 2,
            AllowAllUnchecked = false,

            TabIndex = tabIndex,
            TabStop = false,
        };

        // Every button reports checking back to this panel, which is how a click becomes a
        // SelectedIndex change.
        btn.CheckedChanged += button_CheckedChanged;

        Controls.Add(btn);

        return btn;
    }

    #endregion

    #region Layout 

    protected override void OnSizeChanged(EventArgs e)
    {
        // Only the vertical position is recomputed here; horizontal placement after a resize is
        // left to the Anchor from getAnchor. With a client height of 40 and ButtonHeight 30, Top
        // becomes 5.
        base.OnSizeChanged(e);

        foreach (var ctrl in Controls)
        {
            if (ctrl is not TextTabButton button) 
                continue;
            
            // Adjust y position 
            button.Top = (ClientRectangle.Height - ButtonHeight) / 2;
        }
    }

    #endregion 

    #region Private Members

    private void button_CheckedChanged(object sender, EventArgs e)
    {
        var button = (TextTabButton) sender;
        int index = ((ButtonTagInfo) button.Tag).Index;

        // Uncheck notifications return here, so only the newly checked button drives the
        // selection.
        if (!button.Checked)
        {
            return;
        }

        // Passing the sender keeps updateSelectedState from writing Checked back onto the button
        // that raised this event.
        SetSelectedIndex(index, sender);

        // Modify font if needed
        if (Dimensions.CheckedFont != null)
        {
            // All fonts are swapped inside one ControlRedrawPauser scope over this panel: the
            // checked button gets CheckedFont and every other button gets Font.
            using (new ControlRedrawPauser(this))
            {
                foreach (var ctl in Controls)
                {
                    if (ctl is TextTabButton element)
                    {
                        element.Appearance.Font = element == button ? Dimensions.CheckedFont : Dimensions.Font;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Left and Right pin the children to that edge, so they keep their offset when the panel width
    /// changes; Center uses no anchor, and out-of-range values throw as in recreateControls.
    /// </summary>
    private AnchorStyles getAnchor()
    {
        AnchorStyles styles;
        switch (Dimensions.GlobalAlignment)
        {
            case TextTabAlignment.Left:
                styles = AnchorStyles.Left;
                break;
            case TextTabAlignment.Center:
                // This will trigger a re-layout of the controls via OnSizeChanged ... 
                styles = AnchorStyles.None;
                break;
            case TextTabAlignment.Right:
                // This will trigger a re-layout of the controls via OnSizeChanged ... 
                styles = AnchorStyles.Right;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return styles;
    }

    #endregion

    #region Public Properties

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int SelectedIndex
    {
        get { return _selectedIndex; }
        // Passing null as ignore makes updateSelectedState set Checked on every button.
        set { SetSelectedIndex(value, null); }
    }

    protected void SetSelectedIndex(int value, object ignore)
    {
        // No range check: -1, or any value that matches no button, leaves every button unchecked,
        // and the event still fires.
        _selectedIndex = value;
        updateSelectedState(ignore);
        OnSelectedIndexChanged(EventArgs.Empty);
    }

    protected virtual void OnSelectedIndexChanged(EventArgs args)
    {
        SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
    }

    private void updateSelectedState(object ignore)
    {
        int index = -1;
        foreach (Control control in Controls)
        {
            if (control is not TextTabButton tb) 
                continue;
            
            // index is the index of the underlying text tab element and thus does not count the separators 
            index ++; 
                
            // ignore is compared by reference, so only the button passed as sender is skipped and
            // every other button is set.
            if (ignore is null || ignore != control)
            {
                tb.Checked = index == _selectedIndex;
            }
        }
    }

    /// <summary>
    /// 0 before Initialize.
    /// </summary>
    public int ElementCount => _elements?.Length ?? 0;

    public TextTabElement GetSelectedElement()
    {
        return GetElementAt(SelectedIndex);
    }

    /// <summary>
    /// The static Equals accepts null, so a null tag matches the first element whose Tag is null.
    /// The first match wins, and no match leaves the selection alone and raises no event.
    /// </summary>
    public void SelectByTag(object t)
    {
        for (int i = 0; i < _elements.Length; i++)
        {
            if (Equals(_elements[i].Tag, t))
            {
                SelectedIndex = i;
                return;
            }
        }
    }

    public TextTabElement GetElementAt(int index)
    {
        // Returns null both before Initialize and for any index outside 0 to Length − 1.
        if (_elements == null || index < 0 || index >= _elements.Length)
        {
            return null;
        }

        return _elements[index];
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MyTextTabsDimensions Dimensions { get; }

    /// <summary>
    /// Because it is declared new, this hides Panel.Enabled only for callers typed as this class;
    /// through a Control reference the base setter runs and the children are not updated.
    /// </summary>
    public new bool Enabled
    {
        get { return base.Enabled; }
        set
        {
            base.Enabled = value;
            propagateEnabled();
        }
    }

    private void propagateEnabled()
    {
        // Every child gets the state, separators included.
        foreach (Control ctrl in Controls)
        {
            ctrl.Enabled = Enabled;
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int Height
    {
        get { return Dimensions.GlobalHeight; }
        set
        {
            // The assigned value is discarded: Height = 80 with GlobalHeight 40 leaves the base
            // height at 40. Through a Control reference the base property is set directly.
            base.Height = Dimensions.GlobalHeight;
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
        get { return Dimensions.BackColor; }
        // As an override this applies through any reference, and assigning any colour restores
        // Dimensions.BackColor.
        set { base.BackColor = Dimensions.BackColor; }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int ButtonHeight { get; set; }

    #endregion

    #region Overrides

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        if (DesignModeHelper.IsDesignMode)
        {
            using (var brush  = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DashedVertical, SystemColors.ControlDark))
            using (var p = new Pen(brush))
            {
                var rect = new Rectangle(
                    ClientRectangle.Left + Padding.Left,
                    ClientRectangle.Top + Padding.Top,
                    ClientRectangle.Width - Padding.Horizontal,
                    ClientRectangle.Height - Padding.Vertical);
                // Shrinks the rectangle by 1 on each side so the dashed outline stays inside the
                // client area; a 200 × 40 client area with no padding draws at 1, 1, 198, 38.
                rect.Inflate(-1, -1);

                e.Graphics.DrawRectangle(p, rect);
            }
        }
    }

    #endregion

    #region Nested types 

    /// <summary>
    /// Stored in each button's Tag so the checked handler can recover the element position without
    /// counting separators.
    /// </summary>
    internal class ButtonTagInfo
    {
        public int Index { get; set; }
    }
    #endregion
}
