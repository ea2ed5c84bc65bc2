/*
 * Shows the pages of a tab control as an owner-drawn navigation list and keeps list and tab
 * selection in step. BindToTabControl fills the list with one TabListItemInfo per visible page
 * that WantPutTabPageToNavigationListView does not cancel. After that, choosing a list item
 * selects its tab page, and a page change made elsewhere moves the list selection. The flags
 * _ignoreChange and _ownOrigin stop each side from echoing a change back to the other, and
 * _wasBoundBefore makes the event handlers attach only on the first bind. InitializeTabPage is
 * raised the first time a page is selected, and each item is painted with a selected or hover
 * image chosen from the mouse position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using SolsaRel.General;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomGroup.ScrollableGroupForArrowDialogs;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Specialized.Custom;

namespace SolsaRel.Skinning.CustomListBox.ArrowImage
{
    public class MyArrowImageListBoxControlPainter : BaseListBoxPainter
    {
    }
    
    public class MyArrowImageListBoxControlSkinItemPainter : ListBoxSkinItemPainter
    {
        protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
        {
            DrawItemBarCore(e);
        }
    }
    
    public class MyArrowImageListBoxControlViewInfo : BaseListBoxViewInfo
    {
        public MyArrowImageListBoxControlViewInfo(BaseListBoxControl owner)
            : base(owner)
        {
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            if (IsSkinnedHighlightingEnabled)
                return new MyArrowImageListBoxControlSkinItemPainter();
            return new MyArrowImageListBoxControlItemPainter();
        }
    }

    /// <summary>
    /// Raised for each visible page during binding; setting Cancel to true keeps that page out of
    /// the list.
    /// </summary>
    public class WantPutTabPageToNavigationListViewEventArgs : System.ComponentModel.CancelEventArgs
    {
        public WantPutTabPageToNavigationListViewEventArgs(XtraTabPage page)
        {
            this.TabPage = page;
        }

        public XtraTabPage TabPage { get; }
    }

    public class MyArrowImageListBoxControl : ListBoxControl
    {
        /// <summary>
        /// Item type of the list: OnDrawItem draws the text returned by ToString, and the selection
        /// code casts items back to this type to reach TabPage.
        /// </summary>
        class TabListItemInfo
        {
            public XtraTabPage TabPage { get; set; }

            public override string ToString()
            {
                #region bound-if
                // When the page's first child is one of the two arrow-dialog group controls, the
                // text comes from that control's Tag if it is a non-empty string, else from its
                // Text; any other page uses its own Text.
                if (TabPage.Controls.Count > 0 &&
                (
                    TabPage.Controls[0] is MyGroupControlForArrowDialogs ||
                    TabPage.Controls[0] is MyScrollableGroupControlForArrowDialogs
                    ))
                {
                    var xctrl = TabPage.Controls[0];
                    string tagText = xctrl.Tag as string;
                    if (string.IsNullOrEmpty(tagText))
                        tagText = xctrl.Text;
                    // A doubled ampersand is reduced to one because the text is drawn with
                    // DrawString, not as a mnemonic label; for example "A && B" becomes "A & B".
                    return tagText.Replace( "&&", "&" );
                }
                #endregion

                return TabPage.Text.Replace( "&&", "&" );
            }
        }

        /// <summary>
        /// Both images are taken from SkinningResourcesHolder in the constructor; the selected
        /// image's height also sets the item height in OnMeasureItem.
        /// </summary>
        private readonly System.Drawing.Image _cacheForSelectedItemImage;
        private readonly System.Drawing.Image _cacheForHoverItemImage;

        [System.ComponentModel.Description( "Fired before a tab page is added to the list view. Use this event to omit certain pages from being visible in the list." )]
        public event EventHandler<WantPutTabPageToNavigationListViewEventArgs> WantPutTabPageToNavigationListView;

        private void OnWantPutTabPageToNavigationListView( WantPutTabPageToNavigationListViewEventArgs args )
        {
            WantPutTabPageToNavigationListView?.Invoke( this, args );
        }

        /// <summary>
        /// Pages for which InitializeTabPage has already been raised; entries are only ever added,
        /// so each page is initialized once for the life of the control.
        /// </summary>
        private readonly List<XtraTabPage> _shownTabPages = new List<XtraTabPage>();

        /// <summary>
        /// _ownOrigin is set for the duration so the tab control's SelectedPageChanged handler does
        /// not move the list selection back. With no selected item the first tab page is selected;
        /// otherwise the cast requires every item to be a TabListItemInfo.
        /// </summary>
        protected void RefreshTabNavigationFromSelection( XtraTabControl tabControl, ListBoxControl listControl )
        {
            _ownOrigin = true;
            if ( listControl.SelectedItem == null )
            {
                tabControl.SelectedTabPageIndex = 0;
            }
            else
            {
                var tabInfo = (TabListItemInfo)listControl.SelectedItem;
                tabControl.SelectedTabPage = tabInfo.TabPage;
            }
            _ownOrigin = false;
        }

        /// <summary>
        /// Can be called again to rebuild the list: items and selection are redone each time, but
        /// the handlers are attached only on the first call and keep using the tab control passed
        /// then.
        /// </summary>
        public void BindToTabControl( MyHelperXtraTabControl tabControl )
        {
            using ( new ControlRedrawPauser( this, usePauser: true ) )
            {
                int sidxOld = SelectedIndex;

                // While _ignoreChange is true the list's SelectedIndexChanged handler does
                // nothing, so clearing, refilling and reselecting below never switches the tab
                // page.
                _ignoreChange = true;
                Items.Clear();
                SelectedIndex = -1;
                foreach ( XtraTabPage tabPage in tabControl.TabPages )
                {
                    // Hidden pages are skipped without raising the event, so handlers only see
                    // pages that could be listed.
                    bool origVisible = tabPage.PageVisible;
                    var args = new WantPutTabPageToNavigationListViewEventArgs( tabPage );
                    if ( origVisible )
                    {
                        OnWantPutTabPageToNavigationListView( args );
                    }
                    if ( origVisible && !args.Cancel )
                    {
                        Items.Add( new TabListItemInfo() { TabPage = tabPage } );
                    }
                }

                if ( !_wasBoundBefore )
                {
                    SelectedIndexChanged += ( b, c ) =>
                    {
                        if ( !_ignoreChange )
                            RefreshTabNavigationFromSelection( tabControl, this );
                    };
                    ConnectTabControlInitializingEvents( tabControl );
                }

                tabControl.TabStop = false;

                if ( !_wasBoundBefore )
                {
                    // Ctrl+Tab is marked handled on the tab control itself; keyboard page
                    // switching is done by the form handler below.
                    tabControl.KeyDown +=
                        delegate ( object sender, KeyEventArgs e )
                        {
                            if ( e.KeyCode == Keys.Tab && e.Control )
                                e.Handled = true;
                        };
                }
                {
                    MyXtraForm parentForm;
                    // The shortcuts are only wired when the tab control's form is a MyXtraForm,
                    // and only on the first bind.
                    if ( ( parentForm = tabControl.FindForm() as MyXtraForm ) != null )
                    {
                        if ( !_wasBoundBefore )
                        {
                            parentForm.WantProcessDialogKey +=
                                delegate ( object sender, WantProcessDialogKeyEventArgs e )
                                {
                                    if ( e.KeyData == ( Keys.Control | Keys.Tab ) )
                                    {
                                        //Each time, go within the tabcontrol to the next tab
                                        int newidx = tabControl.SelectedTabPageIndex + 1;
                                        // Wraps to the first page: with 3 pages and page 2
                                        // selected, 3 becomes 0. These indexes count all tab
                                        // pages, including those left out of the list.
                                        if ( newidx >= tabControl.TabPages.Count )
                                        {
                                            newidx = 0;
                                        }

                                        // With no pages newidx becomes 0 and fails this check, so
                                        // nothing changes and e.Result stays false.
                                        if ( newidx >= 0 && newidx < tabControl.TabPages.Count )
                                        {
                                            tabControl.SelectedTabPageIndex = newidx;
                                            e.Result = true;
                                        }

                                        return;
                                    }
                                    else if ( e.KeyData == ( Keys.Control | Keys.Shift | Keys.Tab ) )
                                    {
                                        //Each time, go within the tabcontrol to the previous tab
                                        int newidx = tabControl.SelectedTabPageIndex - 1;
                                        // Wraps to the last page: from page 0 with 3 pages the
                                        // index becomes 2; with no pages it becomes -1 and the
                                        // check below rejects it.
                                        if ( newidx < 0 )
                                        {
                                            newidx = tabControl.TabPages.Count - 1;
                                        }

                                        if ( newidx >= 0 && newidx < tabControl.TabPages.Count )
                                        {
                                            tabControl.SelectedTabPageIndex = newidx;
                                            e.Result = true;
                                        }

                                        return;
                                    }
                                    else if ( (int)e.KeyData >= ( (int)Keys.Control | '1' ) && (int)e.KeyData <= ( (int)Keys.Control | '9' ) )
                                    {
                                        //Each time, switch to the numeric order within the notebook
                                        int newidx = ( (int)e.KeyData & 0xFFFF ) - '0' - 1;

                                        // Keys.D1 to Keys.D9 share their codes with the characters
                                        // '1' to '9', and any extra modifier such as Shift pushes
                                        // KeyData above the range tested above. The low 16 bits
                                        // hold the key code, so Ctrl+3 gives 51 - 48 - 1 = 2, the
                                        // third page. A digit past the page count, or the page
                                        // already shown, leaves e.Result false.
                                        if ( newidx >= 0 && newidx < tabControl.TabPages.Count && newidx != tabControl.SelectedTabPageIndex )
                                        {
                                            tabControl.SelectedTabPageIndex = newidx;
                                            e.Result = true;
                                        }

                                        return;
                                    }
                                };
                        }
                    }
                }

                // Selection is restored while _ignoreChange is still true, so the tab page does
                // not change: a previous index of 4 with only 3 items falls back to item 0, and an
                // empty list gets -1.
                if ( sidxOld >= 0 && sidxOld < ItemCount )
                {
                    SelectedIndex = sidxOld;
                }
                else if ( ItemCount > 0 )
                {
                    SelectedIndex = 0;
                }
                else
                {
                    SelectedIndex = -1;
                }


                if ( !_wasBoundBefore )
                {
                    // A page change not started by the list, such as one from the keyboard
                    // shortcuts above, moves the list selection to that page's item.
                    tabControl.SelectedPageChanged +=
                        delegate ( object sender, TabPageChangedEventArgs e )
                        {
                            if ( !_ownOrigin )
                                letListFollowTab( e.Page );
                        };
                }

                _ignoreChange = false;
                _wasBoundBefore = true;
            }
        }

        /// <summary>
        /// Selects the item whose TabPage is the given page, with _ignoreChange set so the list
        /// does not drive the tab control in turn. A page with no item, because it was hidden or
        /// cancelled at binding, leaves the selection as it is.
        /// </summary>
        private void letListFollowTab( XtraTabPage page )
        {
            foreach ( TabListItemInfo tnii in Items )
            {
                if ( tnii.TabPage == page )
                {
                    _ignoreChange = true;
                    this.SelectedItem = tnii;
                    _ignoreChange = false;
                    return;
                }
            }
        }

        [System.ComponentModel.Description( "Fired before a tab page is shown for the very first time." )]
        public event EventHandler<InitializeTabPageEventArgs> InitializeTabPage;

        private void OnInitializeTabPage( InitializeTabPageEventArgs args )
        {
            InitializeTabPage?.Invoke( this, args );
        }

        protected void ConnectTabControlInitializingEvents( XtraTabControl tabControl )
        {
            // SelectedPageChanging fires before the new page is shown, so initialization happens
            // ahead of its first display.
            tabControl.SelectedPageChanging +=
                delegate ( object sender, TabPageChangingEventArgs e )
                {
                    initializeTabPageOnce( e.Page );
                };

            // The page selected at binding is shown without a page change.
            if ( tabControl.SelectedTabPage != null )
            {
                initializeTabPageOnce( tabControl.SelectedTabPage );
            }
        }

        /// <summary>
        /// The page is added before the event is raised, so a handler that triggers another change
        /// to the same page cannot initialize it twice.
        /// </summary>
        private void initializeTabPageOnce( XtraTabPage page )
        {
            if ( !_shownTabPages.Contains( page ) )
            {
                _shownTabPages.Add( page );

                OnInitializeTabPage( new InitializeTabPageEventArgs( page ) );
            }
        }

        public MyArrowImageListBoxControl()
        {
            this.DrawItem += OnDrawItem;
            this.MeasureItem += OnMeasureItem;

            this._cacheForSelectedItemImage = SkinningResourcesHolder.X03;
            this._cacheForHoverItemImage = SkinningResourcesHolder.X04;
        }

        bool _ignoreChange = false;
        bool _ownOrigin = false;
        bool _wasBoundBefore = false;

        private void OnMeasureItem( object sender, MeasureItemEventArgs e )
        {
            #region ItemHeight-if
            // Every item is as tall as the selected-item image.
            e.ItemHeight = this._cacheForSelectedItemImage.Height;
            #endregion
        }

        /// <summary>
        /// Index of the item under the mouse, or -1 when there is none; OnDrawItem uses it to pick
        /// the hover image.
        /// </summary>
        private int _hoverIndex = -1;

        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );

            var viewInfo = (BaseListBoxViewInfo)base.GetViewInfo();

            Point pnt = new Point( e.X, e.Y );

            // A point on no item yields null, hence -1. The whole control is invalidated on every
            // move, even when the index is unchanged.
            BaseListBoxViewInfo.ItemInfo ii = viewInfo.GetItemInfoByPoint( pnt );
            _hoverIndex = ii?.Index ?? -1;
            this.Invalidate();
        }

        protected override void OnMouseLeave( EventArgs e )
        {
            base.OnMouseLeave( e );

            // Repaints only when an item was hovered, so the hover image disappears once the mouse
            // leaves.
            if ( _hoverIndex != -1 )
            {
                _hoverIndex = -1;
                this.Invalidate();
            }
        }

        private void OnDrawItem( object sender, ListBoxDrawItemEventArgs e )
        {
            // Selection wins over hover: a selected item under the mouse still gets the selected
            // image.
            bool isSelected = e.State.HasFlag( DrawItemState.Selected );
            bool isHover = e.Index >= 0 && e.Index == _hoverIndex;

            if ( isSelected )
            {
                ScaledImageDrawHelper.DrawImage( e.Graphics, this._cacheForSelectedItemImage, new Padding( 4, 4, 20, 4 ), e.Bounds, null );
            }
            else if ( isHover )
            {
                ScaledImageDrawHelper.DrawImage( e.Graphics, this._cacheForHoverItemImage, new Padding( 4, 4, 20, 4 ), e.Bounds, null );
            }
            else
            {
                // Other items are filled with BackColor, which always returns the skin background
                // colour.
                e.Graphics.FillRectangle( SkinHelper.GetUntranslatedBrush( BackColor ), e.Bounds );
            }


            // The text rectangle moves 16 right and 10 up, becomes 32 narrower and, since Height
            // -= -10 adds 10, 10 taller. Bounds (0, 0, 200, 40) become (16, -10, 168, 50), so the
            // vertically centred text sits 5 pixels above the item's middle and ends 16 pixels
            // before its right edge.
            Rectangle e6 = e.Bounds;
            e6.Offset( 16, -10 );
            e6.Width -= 32;
            e6.Height -= -10;
            using ( var sf = new StringFormat() { LineAlignment = StringAlignment.Center } )
                e.Graphics.DrawString( e.Item.ToString(), SkinHelper.ArrowImageListBoxFont, 
                    SkinHelper.GetUntranslatedBrush( isSelected || isHover ? SkinHelper.ArrowImageListBoxArrowTextColor : SkinHelper.ArrowImageListBoxTextColor ), e6, 
                    sf );

            // Marks the item as drawn here so the default item painting is skipped.
            e.Handled = true;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new MyArrowImageListBoxControlViewInfo( this );
        }

        protected override BaseControlPainter CreatePainter()
        {
            return new MyArrowImageListBoxControlPainter();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();

            if ( DesignModeHelper.IsDesignMode == false )
            {
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                BackColor = SkinHelper.ArrowImageListBoxBackgroundColor;
            }
        }

        /// <summary>
        /// The getter always returns the skin background colour, and the setter ignores its value
        /// and stores that colour in the base property.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return SkinHelper.ArrowImageListBoxBackgroundColor;
            }
            set
            {
                base.BackColor = SkinHelper.ArrowImageListBoxBackgroundColor;
            }
        }
    }
}
