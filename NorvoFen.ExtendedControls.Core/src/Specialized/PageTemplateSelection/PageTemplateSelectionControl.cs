/*
 * A panel that lays out one button per PageTemplateElement in rows that wrap, and tracks a single
 * selected index. Initialize stores the elements, rebuilds the buttons and sets the starting
 * index. Selection flows both ways. Setting SelectedIndex checks the matching button and unchecks
 * the rest. A button becoming checked calls SetSelectedIndex and is passed as the control to skip.
 * Colours, padding and gaps come from the current skin's PageTemplatesDimensions.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Skinning.CustomTextEdit;
    using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class PageTemplateSelectionControl
        : Panel
    {
        private PageTemplateElement[] _elements;
        /// <summary>
        /// Read from the current skin on every access, so layout and colour follow the skin active
        /// at the time of each call.
        /// </summary>
        public MyPageTemplatesDimensions Dimensions => ProducerSkinManager.Instance.CurrentSkin.PageTemplatesDimensions;
        /// <summary>
        /// -1 means nothing is selected; GetElementAt returns null for it.
        /// </summary>
        private int _selectedIndex = (-1);
        public PageTemplateSelectionControl()
        {
            // In design mode no skin styling is applied; the designer only sees the dashed outline
            // drawn in OnPaint.
            if (DesignModeHelper.IsDesignMode)
                return;
            BackColor = Dimensions.BackColor;
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
        protected override Padding DefaultMargin
            => new Padding(0, 0, 0, 0);
        /// <summary>
        /// Always reports the skin colour, and the setter ignores the value it is given.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get => Dimensions.BackColor;
            set => base.BackColor = Dimensions.BackColor;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DesignModeHelper.IsDesignMode)
                return;
            using (HatchBrush hb = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
            using (Pen drawPen = new Pen(hb))
            {
                Rectangle r = new Rectangle(
                    ClientRectangle.Left + Padding.Left,
                    ClientRectangle.Top + Padding.Top,
                    ClientRectangle.Width - Padding.Horizontal,
                    ClientRectangle.Height - Padding.Vertical);
                r.Inflate(-1, -1);
                e.Graphics.DrawRectangle(drawPen, r);
            }
        }
        /// <summary>
        /// Buttons must exist before SelectedIndex is set, because updateSelectedState checks them.
        /// initialIndex is not range-checked.
        /// </summary>
        public void Initialize(PageTemplateElement[] elements, int initialIndex = 0)
        {
            this._elements = elements;
            this.recreateControls();
            this.SelectedIndex = initialIndex;
        }
        /// <summary>
        /// Lays out the buttons at the current ClientSize only; nothing in this class runs it again
        /// on resize. Example: width 300, padding 10, button width 100, gap 10. The first button
        /// goes at x 10; 110 + 100 fits. The second goes at 120; 220 + 100 = 320 &gt; 300 moves to
        /// a new row. The third starts the next row at x 10.
        /// </summary>
        private void recreateControls()
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
                Controls[i].Dispose();
            Controls.Clear();
            int xStart = Dimensions.GlobalPaddingX;
            int yStart = Dimensions.GlobalPaddingY;
            int currentX = xStart;
            int currentY = yStart;
            int currentTabIndex = 0;
            int buttonIndex = 0;
            bool isInNewRow = false;
            foreach (PageTemplateElement element in this._elements)
            {
                currentTabIndex++;
                // No gap before the first button or at the start of a wrapped row.
                if (buttonIndex > 0 && !isInNewRow)
                {
                    currentX += Dimensions.ItemDistanceX;
                }
                isInNewRow = false;
                // Before the first button exists, oneButtonSize is empty, so this test only looks
                // at currentX itself.
                if (currentX > ClientSize.Width
                    || (currentX + oneButtonSize.Width
                        > ClientSize.Width))
                {
                    currentX = xStart;
                    currentY += Dimensions.ItemDistanceY + oneButtonSize.Height;
                    isInNewRow = true;
                }
                Control button
                    = addButton(currentTabIndex, buttonIndex, currentX, currentY, element);
                buttonIndex++;
                currentX += button.Width;
                if ((currentX <= ClientSize.Width)
                    && (currentX + oneButtonSize.Width
                        <= ClientSize.Width))
                    continue;
                currentX = xStart;
                currentY += Dimensions.ItemDistanceY + oneButtonSize.Height;
                isInNewRow = true;
            }
        }
        /// <summary>
        /// Tag payload holding a button's element index, which CheckedChanged reads back.
        /// </summary>
        private class ButtonTagInfo
        {
            public int Index { get; set; }
        }
        /// <summary>
        /// Every button is assumed to match the first child's size, and that size drives the
        /// wrapping.
        /// </summary>
        private Size oneButtonSize
            => (Controls.Count == 0 ? Size.Empty : this.Controls[0].Size);
        private Control addButton(
                int tabIndex,
                int index,
                int xPos,
                int yPos,
                PageTemplateElement element)
        {
            Button.PageTemplateButton result = new Button.PageTemplateButton(element, this)
            {
                Left = xPos,
                Top = yPos,
                Height = Dimensions.SelectedHeight,
                Anchor = AnchorStyles.Left,
                Tag = new ButtonTagInfo
                {
                    Index = index,
                },
                GroupIndex = 1,
                AllowAllUnchecked = false,
                TabIndex = tabIndex,
                TabStop = false,
                ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft,
                InternalCaptionOffset = Dimensions.InternalCaptionOffset,
                InternalImageOffset = Dimensions.InternalImageOffset,
            };

            result.ImageOptions.SvgImage = element.SvgImage;

            result.CheckedChanged += this.button_CheckedChanged;
            result.DoubleClick += button_DoubleClick;
            Controls.Add(result);
            return result;
        }
        private void button_DoubleClick(object sender, EventArgs e)
        {
            this.OnItemDoubleClick(EventArgs.Empty);
        }
        /// <summary>
        /// Unchecks and re-checks of the current index are ignored. The sender is passed on so
        /// updateSelectedState does not set Checked on the button that raised this event.
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            Button.PageTemplateButton button = (Button.PageTemplateButton)sender;
            int index = ((ButtonTagInfo)button.Tag).Index;
            if (!button.Checked || index == this._selectedIndex)
                return;
            this.SetSelectedIndex(index, sender);
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler ItemDoubleClick;
        public int SelectedIndex
        {
            get => this._selectedIndex;
            set => this.SetSelectedIndex(value, null);
        }
        /// <summary>
        /// Stores the value without a range check and always raises SelectedIndexChanged, even when
        /// the value is unchanged.
        /// </summary>
        protected void SetSelectedIndex(int value, object ignore)
        {
            this._selectedIndex = value;
            this.updateSelectedState(ignore);
            this.OnSelectedIndexChanged(EventArgs.Empty);
        }
        protected virtual void OnSelectedIndexChanged(EventArgs args)
            => SelectedIndexChanged?.Invoke(this, args);
        protected virtual void OnItemDoubleClick(EventArgs args)
            => ItemDoubleClick?.Invoke(this, args);
        /// <summary>
        /// Counts only PageTemplateButton children. They were added in element order, so the count
        /// matches element indexes.
        /// </summary>
        private void updateSelectedState(object ignore)
        {
            int buttonIndex = (-1);
            foreach (Control ctl in this.Controls)
            {
                if (ctl is not Button.PageTemplateButton button)
                    continue;
                buttonIndex++;
                if (ignore != null && ignore == ctl)
                    continue;
                button.Checked = (buttonIndex == this._selectedIndex);
            }
        }
        public PageTemplateElement GetSelectedElement()
            => GetElementAt(this.SelectedIndex);
        public int ElementCount => (this._elements?.Length ?? 0);
        /// <summary>
        /// Selects the first element whose Tag equals t according to object.Equals; with no match,
        /// the selection stays as it was.
        /// </summary>
        public void SelectByTag(object t)
        {
            for (int i = 0; i < this._elements.Length; i++)
            {
                if (!Equals(this._elements[i].Tag, t))
                    continue;
                this.SelectedIndex = i;
                return;
            }
        }
        /// <summary>
        /// Returns null before Initialize or for any index outside the array, including -1.
        /// </summary>
        public PageTemplateElement GetElementAt(int index)
        {
            if (this._elements == null
                || index < 0
                || index >= this._elements.Length)
                return null;
            return this._elements[index];
        }
    }
}
