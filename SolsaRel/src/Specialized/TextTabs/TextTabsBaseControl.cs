/*
 * Lays out a horizontal row of text tab buttons, optionally divided by separator controls, and
 * tracks which one is selected. Initialize stores the elements and rebuilds the child controls
 * left to right from GlobalPaddingX, then shifts them for center or right alignment. A selected
 * index is pushed to the buttons by updateSelectedState, and a button that becomes checked feeds
 * its own index back through SetSelectedIndex. Sizes, colors, fonts and spacing come from the
 * TextTabsDimensions passed to the constructor, and Height and BackColor always report those
 * values. SelectByTag needs Initialize to have run first, while ElementCount and GetElementAt also
 * work before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Designer;
using SolsaRel.General;
using SolsaRel.Skinning;
using SolsaRel.Specialized.TextTabs.Button;
using SolsaRel.Specialized.TextTabs.Separator;

namespace SolsaRel.Specialized.TextTabs
{
    public class TextTabsBaseControl : Panel
    {
        /// <summary>
        /// Stays -1 until Initialize selects something; -1 matches no button index, so no button is
        /// checked while it holds.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// Null until Initialize; ElementCount and GetElementAt treat null as no elements.
        /// </summary>
        private TextTabElement[] _elements;

        /// <summary>
        /// Protected, so only a subclass chooses the dimensions. The styles for double-buffered,
        /// user-drawn painting are set only at run time, not in the designer.
        /// </summary>
        protected TextTabsBaseControl( TextTabsDimensions dimensions )
        {
            Dimensions = dimensions;

            Height = dimensions.GlobalHeight;
            BackColor = Dimensions.BackColor;
            // Buttons and separators start as tall as the selected-state height, and both are
            // vertically centered using this value.
            ButtonHeight = Dimensions.SelectedHeight;

            if ( !DesignModeHelper.IsDesignMode ) {
                DoubleBuffered = true;
                SetStyle( ControlStyles.AllPaintingInWmPaint, true );
                SetStyle( ControlStyles.ResizeRedraw, true );
                SetStyle( ControlStyles.UserPaint, true );
                SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
                UpdateStyles();
            }
        }

        /// <summary>
        /// Replaces every tab with one per element. An initialIndex outside 0..Length-1, for
        /// example -1, is ignored, so the previous _selectedIndex stays. A null array throws once
        /// recreateControls enumerates it.
        /// </summary>
        public void Initialize( TextTabElement[] elements, int initialIndex = 0 )
        {
            _elements = elements;
            recreateControls();

            if ( initialIndex >= 0 && initialIndex < _elements.Length ) {
                SelectedIndex = initialIndex;
            }
        }

        private void recreateControls()
        {
            // The children are copied to an array before Clear so the old buttons and separators
            // can be disposed after they are detached.
            var oldControls = Controls.Cast<Control>().ToArray();
            Controls.Clear();
            foreach ( var oldControl in oldControls ) {
                oldControl.Dispose();
            }
            var xPos = Dimensions.GlobalPaddingX;
            // tabIndex counts every child, buttons and separators alike, while buttonIndex counts
            // only buttons and becomes the index stored in each button's tag.
            var tabIndex = 0;
            var buttonIndex = 0;
            foreach ( var element in _elements ) {
                tabIndex++;

                // A separator slot is added only before the second and later buttons. With
                // ItemSeparatorDistanceX 8 and a 2-pixel separator, a button ending at x=100 is
                // followed by the separator at 108 and the next button at 118; with SeparatorColor
                // Empty the next button starts at 108.
                if ( Controls.Count > 0 ) {
                    xPos += Dimensions.ItemSeparatorDistanceX;
                    if ( Dimensions.SeparatorColor != Color.Empty ) {
                        var separator = addSeparator( tabIndex, xPos );
                        xPos += separator.Width + Dimensions.ItemSeparatorDistanceX;
                        tabIndex++;
                    }
                }

                var button = addButton( tabIndex, buttonIndex, xPos, element );
                xPos += button.Width;

                buttonIndex++;
            }

            // Layout first runs left-aligned, and center or right alignment then moves the
            // finished children, so this switch must follow the loop. Any other alignment value
            // throws.
            switch ( Dimensions.GlobalAlignment ) {
                case TextTabAlignment.Left:
                    break;

                case TextTabAlignment.Center:
                    centerControls();
                    break;

                case TextTabAlignment.Right:
                    rightAlignControls();
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private int getTotalControlsWidth()
        {
            return Controls.Cast<Control>().Sum( control => control.Width );
        }

        private int getTotalControlsWidthPlusSpacing()
        {
            // Counts one ItemSeparatorDistanceX gap between each pair of adjacent children, the
            // same spacing recreateControls and repositionControls use.
            return getTotalControlsWidth() + ( Controls.Count - 1 ) * Dimensions.ItemSeparatorDistanceX;
        }

        private void centerControls()
        {
            // With a 400-pixel control and 300 pixels of children plus gaps, the first child
            // starts at x=50. GlobalPaddingX is not applied here.
            var startX = ( Width - getTotalControlsWidthPlusSpacing() ) / 2;
            repositionControls( startX );
        }

        private void rightAlignControls()
        {
            // Leaves GlobalPaddingX free at the right edge; the start can go negative when the
            // children are wider than the control.
            var startX = Width - Dimensions.GlobalPaddingX - getTotalControlsWidthPlusSpacing();
            repositionControls( startX );
        }

        /// <summary>
        /// Walks the children in collection order, which is the order recreateControls added them,
        /// leaving one gap after each.
        /// </summary>
        private void repositionControls( int startX )
        {
            foreach ( Control control in Controls ) {
                control.Left = startX;
                startX = control.Right + Dimensions.ItemSeparatorDistanceX;
            }
        }

        private Control addSeparator( int tabIndex, int xPos )
        {
            // Its vertical position uses GlobalHeight, whereas buttons use the client height, and
            // OnSizeChanged later re-centers only buttons.
            var sep = new TextTabSeparator( this ) {
                Left = xPos,
                Top = ( Dimensions.GlobalHeight - ButtonHeight ) / 2,
                Height = ButtonHeight,
                Anchor = getAnchor(),
                TabIndex = tabIndex,
                TabStop = false
            };
            Controls.Add( sep );
            return sep;
        }

        /// <summary>
        /// Holds a button's position among buttons only, so separators do not shift the index read
        /// back in button_CheckedChanged.
        /// </summary>
        internal class ButtonTagInfo
        {
            public int Index { get; set; }
        }

        private Control addButton( int tabIndex, int index, int xPos, TextTabElement element )
        {
            // TabStop is off on every button and separator, so the Tab key does not move between
            // the tabs.
            var button = new TextTabButton( element, this ) {
                Left = xPos,
                Top = ( ClientRectangle.Height - ButtonHeight ) / 2,
                Height = ButtonHeight,
                Anchor = getAnchor(),
                Tag = new ButtonTagInfo { Index = index },
                GroupIndex = 2,
                AllowAllUnchecked = false,
                TabIndex = tabIndex,
                TabStop = false
            };
            button.CheckedChanged += button_CheckedChanged;
            Controls.Add( button );
            return button;
        }

        /// <summary>
        /// Re-centers only the buttons vertically when the control resizes; separators keep their
        /// position.
        /// </summary>
        protected override void OnSizeChanged( EventArgs e )
        {
            base.OnSizeChanged( e );

            foreach ( var c in Controls ) {
                var b = c as TextTabButton;
                if ( b != null ) {
                    b.Top = ( ClientRectangle.Height - ButtonHeight ) / 2;
                }
            }
        }

        /// <summary>
        /// Only a button turning checked acts; the event from a button turning unchecked changes
        /// nothing. The sender is passed as the ignore argument, so updateSelectedState does not
        /// set Checked again on the button that raised this event.
        /// </summary>
        private void button_CheckedChanged( object sender, EventArgs eventArgs )
        {
            var button = (TextTabButton) sender;
            var index = ( (ButtonTagInfo) button.Tag ).Index;
            if ( button.Checked ) {
                SetSelectedIndex( index, sender );

                // With a CheckedFont set, the checked button gets it and every other button gets
                // the normal Font, changed inside a ControlRedrawPauser scope for this control.
                if ( Dimensions.CheckedFont != null ) {
                    using ( new ControlRedrawPauser( this, true ) ) {
                        foreach ( var c in Controls ) {
                            var b = c as TextTabButton;
                            if ( b != null ) {
                                b.Appearance.Font = b == button ? Dimensions.CheckedFont : Dimensions.Font;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Anchors children to the side they were aligned to, so they keep their distance to that
        /// edge on resize; centered children get AnchorStyles.None.
        /// </summary>
        private AnchorStyles getAnchor()
        {
            AnchorStyles anchor;
            switch ( Dimensions.GlobalAlignment ) {
                case TextTabAlignment.Left:
                    anchor = AnchorStyles.Left;
                    break;
                case TextTabAlignment.Center:
                    anchor = AnchorStyles.None;
                    break;
                case TextTabAlignment.Right:
                    anchor = AnchorStyles.Right;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return anchor;
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { SetSelectedIndex( value, null ); }
        }

        /// <summary>
        /// Sets the index without a range check and always raises SelectedIndexChanged, even when
        /// the value is unchanged. An index matching no button, such as -1 or ElementCount,
        /// unchecks every button.
        /// </summary>
        protected void SetSelectedIndex( int value, object ignore )
        {
            _selectedIndex = value;
            updateSelectedState( ignore );
            OnSelectedIndexChanged( EventArgs.Empty );
        }

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged( EventArgs args )
        {
            SelectedIndexChanged?.Invoke( this, EventArgs.Empty );
        }

        /// <summary>
        /// Counts only TextTabButton children, so separators do not shift the index. Example: with
        /// children button, separator, button, index 1 checks the second button.
        /// </summary>
        private void updateSelectedState( object ignore )
        {
            var index = SelectedIndex;

            var buttonIndex = -1;

            foreach ( var c in Controls ) {
                var b = c as TextTabButton;
                if ( b != null) {
                    buttonIndex++;
                    // The button passed as ignore keeps its current Checked state.
                    if ( ignore == null || ignore != b )
                        b.Checked = buttonIndex == index;
                }
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public TextTabsDimensions Dimensions { get; private set; }

        public int ElementCount
        {
            get
            {
                return _elements?.Length ?? 0;
            }
        }

        public TextTabElement GetSelectedElement()
        {
            return GetElementAt( SelectedIndex );
        }

        /// <summary>
        /// Selects the first element whose Tag equals t by object.Equals, so null matches a null
        /// tag; with no match the selection stays unchanged. Reads _elements directly, so it needs
        /// Initialize first.
        /// </summary>
        public void SelectByTag( object t )
        {
            for ( var i=0; i<_elements.Length; i++ ) {
                if ( Equals( _elements[i].Tag, t ) ) {
                    SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null rather than throwing for a missing array or an out-of-range index, so
        /// GetSelectedElement yields null while SelectedIndex is -1.
        /// </summary>
        public TextTabElement GetElementAt( int index )
        {
            return _elements==null ||
                   index < 0 || index >= _elements.Length
                ? null
                : _elements[index];
        }

        /// <summary>
        /// Hides Control.Enabled, so only a write through this type also copies the value to each
        /// child; a write through a Control reference skips that step.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                propagateEnabled();
            }
        }

        private void propagateEnabled()
        {
            foreach ( Control c in Controls ) {
                c.Enabled = Enabled;
            }
        }

        /// <summary>
        /// Any assigned value is replaced by Dimensions.GlobalHeight when set through this type, so
        /// the height is fixed by the dimensions; hidden from the designer and from serialization.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public new int Height
        {
            get { return Dimensions.GlobalHeight; }
            set { base.Height = Dimensions.GlobalHeight; }
        }

        /// <summary>
        /// An override, so every read yields Dimensions.BackColor and every write applies
        /// Dimensions.BackColor instead of the given color.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override Color BackColor
        {
            get { return Dimensions.BackColor; }
            set { base.BackColor = Dimensions.BackColor; }
        }

        /// <summary>
        /// Initialized from SelectedHeight in the constructor; it is read when children are created
        /// or the control resizes, so a change shows after the next Initialize or resize.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public int ButtonHeight { get; set; }

        /// <summary>
        /// In the designer only, draws a dashed outline inside the padding, shrunk by one pixel so
        /// the right and bottom lines stay inside the client area.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            base.OnPaint( e );
            if ( DesignModeHelper.IsDesignMode ) {
                using ( var brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark ) ) {
                    using ( var pen = new Pen( brush ) ) {
                        var rect = new Rectangle( ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top,
                            ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical );
                        rect.Inflate( -1, -1 );
                        e.Graphics.DrawRectangle( pen, rect );
                    }
                }
            }
        }
    }
}
