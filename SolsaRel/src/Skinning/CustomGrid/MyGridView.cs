/*
 * Extends the DevExpress grid view with fixed fonts and line settings, a centered message when
 * there are no rows, and optional hot tracking. Hot tracking underlines the cells of the row under
 * the mouse, tints their background and shows a hand cursor. A hover menu icon drawn in one chosen
 * column raises NeedShowHoverMenu when clicked. Mouse move and leave handlers keep _hotTrackRow up
 * to date, and cell styling, cell drawing and click handling all read it. RaiseCustomDrawCell
 * stores its arguments so that a later RaiseCustomDrawnCell called with null can use them. A focus
 * handler can steer focus away from group rows, and FindToColumns lets handlers change the column
 * list that the base view returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SolsaRel.Skinning.CustomForm;
using NorvoFenSkin;


namespace SolsaRel.Skinning.CustomGrid
{
    public class MyGridView : GridView
    {
        #region Constructor 

        public MyGridView(GridControl grid) : base(grid)
        {
            // Both constructors run the same setup, so views built by code and by the designer
            // look alike.
            initAll();
        }

        public MyGridView()
        {
            initAll();
        }

        #endregion // Constructor 


        #region ViewName

        /// <summary>
        /// Reports this class's own name, "MyGridView", as the view name.
        /// </summary>
        protected override string ViewName
        { get {return typeof (MyGridView).Name;} }

        #endregion // ViewName


        #region Init

        private void initAll()
        {
            Init();

            EmptyText = SkinningResources.NoItems;

            // In the designer no handlers are attached, so hot tracking, hover icons and group-row
            // redirection only work at run time.
            if (!DesignModeHelper.IsDesignMode)
            {
                MouseMove += gridView1_MouseMove;
                MouseLeave += gridControl1_MouseLeave;
                FocusedRowChanged += MyGridView_FocusedRowChanged;
            }

            UserCellPadding = XtraGridDimensions.UserCellPaddingLight;
        }

        public event EventHandler<FindToColumnsCollectionEventArgs> FindToColumns;

        public class FindToColumnsCollectionEventArgs : EventArgs
        {
            public List<IDataColumnInfo> ColumnInfos { get; set; }
        }

        /// <summary>
        /// Handlers may edit the list in place or replace ColumnInfos. Whatever ColumnInfos holds
        /// after the last handler is returned, and the base list is returned when no handler is
        /// attached.
        /// </summary>
        protected override List<IDataColumnInfo> GetFindToColumnsCollection()
        {
            List<IDataColumnInfo> orig = base.GetFindToColumnsCollection();

            FindToColumnsCollectionEventArgs args = new FindToColumnsCollectionEventArgs
            {
                ColumnInfos = orig
            };

            if (FindToColumns != null)
            {
                FindToColumns(this, args);
            }

            return args.ColumnInfos;
        }

        [DefaultValue(false)]
        public bool ForbidGroupRowSelection { get; set; }

        /// <summary>
        /// When focus lands on a negative handle (a group row), this moves it to a data row; the
        /// new item row and the auto filter row are left alone. For a first focus (previous handle
        /// int.MinValue) it goes to 0, and after a left or right mouse click it goes back to the
        /// previous row. For keyboard moves it goes one handle past the previous row in the
        /// direction of travel. For example, moving up from handle 5 onto a group row gives 4, and
        /// moving up from 0 gives -1, which is clamped to 0.
        /// </summary>
        private void MyGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (ForbidGroupRowSelection)
            {
                if (e.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle ||
                    e.FocusedRowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    return;
                }

                GridView gridView = (GridView)sender;

                if (e.FocusedRowHandle < 0)
                {
                    int newHandle;

                    if (e.PrevFocusedRowHandle == int.MinValue)
                    {
                        newHandle = 0;
                    }
                    else if (Control.MouseButtons == MouseButtons.Left ||
                             Control.MouseButtons == MouseButtons.Right)
                    {
                        newHandle = e.PrevFocusedRowHandle;
                    }
                    else
                    {
                        var curIndex = gridView.GetVisibleIndex(e.PrevFocusedRowHandle);
                        var targetIndex = gridView.GetVisibleIndex(e.FocusedRowHandle);
                        if (curIndex > targetIndex)
                        {
                            newHandle = e.PrevFocusedRowHandle - 1;
                        }
                        else
                        {
                            newHandle = e.PrevFocusedRowHandle + 1;
                        }

                        if (newHandle < 0)
                        {
                            newHandle = 0;
                        }

                        if (newHandle >= gridView.DataRowCount)
                        {
                            newHandle = gridView.DataRowCount - 1;
                        }
                    }

                    // When DataRowCount is 0 the clamp above yields -1, so this guard still sets
                    // 0. Setting a non-negative handle raises this event again, and the handler
                    // then does nothing.
                    gridView.FocusedRowHandle = (newHandle < 0) ? 0 : newHandle;
                }
            }
        }

        /// <summary>
        /// Public, so it can be called again to reapply the fonts and options after appearance
        /// changes.
        /// </summary>
        public void Init()
        {
            Appearance.Row.Font = SkinHelper.DialogNormalControlFont;
            Appearance.Row.Options.UseFont = true;
            Appearance.Empty.Font = SkinHelper.DialogNormalControlFont;
            Appearance.Empty.Options.UseFont = true;

            Appearance.GroupPanel.Font = SkinHelper.DialogNormalControlBoldFont;
            Appearance.GroupPanel.Options.UseFont = true;
            Appearance.GroupRow.Font = SkinHelper.DialogNormalControlBoldFont;
            Appearance.GroupRow.Options.UseFont = true;

            Appearance.HeaderPanel.Font = SkinHelper.DialogNormalControlFont;
            Appearance.HeaderPanel.Options.UseFont = true;

            OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
            OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;

            // Even and odd row colors are turned off, and only horizontal lines are shown.
            OptionsView.EnableAppearanceEvenRow = false;
            OptionsView.EnableAppearanceOddRow = false;
            OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            OptionsView.ShowVerticalLines = DefaultBoolean.False;
        }

        [Localizable(true)]
        public string EmptyText { get; set; }

        #endregion // Init


        #region HoverMenüIcons

        private bool _wantHotTrack;
        /// <summary>
        /// int.MinValue means no row is hot-tracked; CoreIsRowHotTrack never matches it.
        /// </summary>
        private int _hotTrackRow = int.MinValue;
        /// <summary>
        /// Caches one underlined font per base font, so styling each cell does not create a new
        /// Font.
        /// </summary>
        private readonly Dictionary<Font, Font> _hotTrackFonts = new Dictionary<Font, Font>();

        [DefaultValue(false)]
        public bool WantHotTrack
        {
            get {return _wantHotTrack;}
            // Setting this also sets ForbidGroupRowSelection to the same value. True hides the
            // focused-row look, false shows it again, and the focused-cell and hide-selection
            // looks stay off in both cases.
            set
            {
                _wantHotTrack = value;
                setWantNoSelectedOrFocusedRow(value);
            }
        }

        private void setWantNoSelectedOrFocusedRow(bool wantNo)
        {
            ForbidGroupRowSelection = wantNo;

            if (wantNo)
            {
                OptionsSelection.EnableAppearanceFocusedCell = false;
                OptionsSelection.EnableAppearanceFocusedRow = false;
                OptionsSelection.EnableAppearanceHideSelection = false;
            }
            else
            {
                OptionsSelection.EnableAppearanceFocusedCell = false;
                OptionsSelection.EnableAppearanceFocusedRow = true;
                OptionsSelection.EnableAppearanceHideSelection = false;
            }
        }


        [DefaultValue(false)]
        public bool WantHoverMenuIcon { get; set; }

        /// <summary>
        /// Compared with a column's VisibleIndex, not its absolute index, so hiding or moving
        /// columns changes which column shows the icon.
        /// </summary>
        [DefaultValue(0)]
        public int HoverMenuIconVisibleColumnIndex { get; set; }

        public event EventHandler<NeedShowHoverMenuEventArgs> NeedShowHoverMenu;
        public event EventHandler<SingleClickEventArgs> SingleClick;

        protected override void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e)
        {
            base.RaiseCustomDrawEmptyForeground(e);

            if (!String.IsNullOrEmpty(EmptyText))
            {
                // The text is drawn only for an empty view, after the base handlers, centered in
                // the given bounds and in the ControlDark system color.
                if (RowCount != 0)
                {
                    return;
                }

                StringFormat sf = new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };

                e.Graphics.DrawString(EmptyText, e.Appearance.Font, SystemBrushes.ControlDark,
                    new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), sf);
                sf.Dispose();
            }
        }


        public virtual bool IsRowHotTrack(int rowHandle)
        {
            return WantHotTrack && CoreIsRowHotTrack(rowHandle);
        }

        /// <summary>
        /// Ignores WantHotTrack, so cell drawing can detect the row under the mouse for hover icons
        /// even when hot tracking is off.
        /// </summary>
        protected virtual bool CoreIsRowHotTrack(int rowHandle)
        {
            return rowHandle != int.MinValue && rowHandle == _hotTrackRow;
        }

        private int HotTrackRow
        {
            get { return _hotTrackRow; }
            // Runs only on a real change. It posts any open editor, repaints the old and the new
            // row so both restyle, and shows the hand cursor only over a row while hot tracking is
            // on.
            set
            {
                if (_hotTrackRow != value)
                {
                    int oldRow = _hotTrackRow;
                    _hotTrackRow = value;
                    if (ActiveEditor != null)
                    {
                        PostEditor();
                    }
                    RefreshRow(oldRow);
                    RefreshRow(_hotTrackRow);
                    GridControl.Cursor = _hotTrackRow >= 0 && WantHotTrack ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        // Hotrack bzw. hover menu icons
        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (WantHotTrack || WantHoverMenuIcon)
            {
                GridHitInfo ghit = ((GridView)sender).CalcHitInfo(new Point(e.X, e.Y));
                // Only a point inside a row cell keeps a hot row; headers, empty space and group
                // rows clear it.
                HotTrackRow = ghit.InRowCell ? ghit.RowHandle : int.MinValue;
            }

            if (WantHoverMenuIcon)
            {
                GridView gridView1 = (GridView)sender;
                GridHitInfo ghit = (gridView1).CalcHitInfo(new Point(e.X, e.Y));
                // Repaints the hovered row on every move, so the icon switches between its normal
                // and hover image as the pointer crosses it within the same row.
                if (ghit.InRowCell && ghit.RowHandle != int.MinValue)
                {
                    gridView1.RefreshRow(ghit.RowHandle);
                }
            }
        }

        private void gridControl1_MouseLeave(object sender, EventArgs e)
        {
            if (WantHotTrack || WantHoverMenuIcon)
            {
                HotTrackRow = int.MinValue;
            }
        }


        protected override AppearanceObject RaiseGetRowCellStyle(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance)
        {
            var original = base.RaiseGetRowCellStyle(rowHandle, column, state, appearance);

            // Only cells of the hot row with visible text are restyled. The underlined font keeps
            // bold text bold and drops any other styles.
            if (WantHotTrack && rowHandle == HotTrackRow)
            {
                if (!String.IsNullOrWhiteSpace(GetRowCellDisplayText(rowHandle, column)))
                {
                    appearance.BackColor = SkinHelper.GridViewRowHoverItemBackgroundColor;
                    Font hotFont;
                    if (!_hotTrackFonts.TryGetValue(appearance.Font, out hotFont))
                    {
                        FontStyle boldStyle = appearance.Font.Bold ? FontStyle.Bold : FontStyle.Regular;
                        hotFont = new Font(appearance.Font, FontStyle.Underline | boldStyle);
                        _hotTrackFonts[appearance.Font] = hotFont;
                    }
                    appearance.Font = hotFont;
                }
            }

            return original;
        }


        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawnCell;
        /// <summary>
        /// Holds the arguments between RaiseCustomDrawCell and RaiseCustomDrawnCell;
        /// RaiseCustomDrawnCell clears it when it ends.
        /// </summary>
        private RowCellCustomDrawEventArgs _customDrawCellArgs;
        protected override void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            _customDrawCellArgs = e;
            base.RaiseCustomDrawCell(e);
        }

        protected internal virtual void RaiseCustomDrawnCell(RowCellCustomDrawEventArgs e)
        {
            // A null argument falls back to the arguments stored by the last RaiseCustomDrawCell.
            e = e ?? _customDrawCellArgs;

            if (CustomDrawnCell != null)
            {
                CustomDrawnCell(this, e);
            }

            // Handlers run first and the icon is drawn over their output, only in the configured
            // column of a data row that is under the mouse.
            if (WantHoverMenuIcon && e?.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex)
            {
                if (IsDataRow(e?.RowHandle ?? -1))
                {
                    if (CoreIsRowHotTrack(e.RowHandle))
                    {
                        Rectangle bounds = e.Bounds;
                        int imgHeight = GridResourcesHolder.BearbeitenHover.Height;
                        Size s = GridResourcesHolder.BearbeitenHover.Size;
                        // The icon is right-aligned in the cell and centered vertically, one pixel
                        // lower. For example, a cell at top 20, 30 high, with a 16x16 image gives
                        // top 20 + 1 + 7 = 28.
                        Rectangle rect = new Rectangle(bounds.Right - s.Width, bounds.Top + 1 + ((bounds.Height - imgHeight) / 2), s.Width, s.Height);

                        var drawPt = GridControl.PointToClient(Control.MousePosition);
                        var isIn = rect.Contains(drawPt);
                        Image img = isIn ? GridResourcesHolder.BearbeitenHover : GridResourcesHolder.BearbeitenNormal;

                        // While hot tracking is on, HotTrackRow controls the cursor, so it is
                        // changed here only when hot tracking is off.
                        if (!WantHotTrack)
                        {
                            // Bild unter dem Mauszeiger?
                            GridControl.Cursor = isIn ? Cursors.Hand : Cursors.Default;
                        }

                        // Fills the icon area with the cell background first, so cell content
                        // under it does not show through the image.
                        e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), rect);
                        e.Graphics.DrawImageUnscaled(img, rect);
                    }
                }
            }

            _customDrawCellArgs = null;
        }

        protected override void RaiseRowCellClick(RowCellClickEventArgs e)
        {
            base.RaiseRowCellClick(e);

            // Only left clicks are handled. Other buttons raise just the base event.
            if (e.Button == MouseButtons.Left)
            {
                if (WantHoverMenuIcon)
                {
                    var me = this;
                    GridHitInfo hitInfo = me.CalcHitInfo(e.Location);
                    if (hitInfo.InRowCell)
                    {
                        Rectangle bounds = ((GridViewInfo)me.GetViewInfo()).GetGridCellInfo(e.RowHandle, e.Column).Bounds;
                        int imgHeight = GridResourcesHolder.BearbeitenHover.Height;
                        Size s = GridResourcesHolder.BearbeitenHover.Size;
                        // Rebuilds the same icon rectangle used in RaiseCustomDrawnCell from the
                        // cell's view-info bounds, so the clickable area matches what is drawn.
                        Rectangle rect = new Rectangle(bounds.Right - s.Width, bounds.Top + 1 + ((bounds.Height - imgHeight) / 2), s.Width, s.Height);

                        Point pt = e.Location;
                        if (rect.Contains(pt) && e.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex && IsDataRow(e.RowHandle))
                        {
                            // The menu position is the icon's bottom-left corner, converted to
                            // screen coordinates.
                            Point clientPtBottom = new Point(rect.Left, rect.Bottom);
                            // The clicked row is passed to SafeSelectSingleRow before
                            // NeedShowHoverMenu is raised, so handlers can read it.
                            me.SafeSelectSingleRow(hitInfo.RowHandle);
                            if (NeedShowHoverMenu != null)
                            {
                                NeedShowHoverMenu(this, new NeedShowHoverMenuEventArgs(hitInfo.RowHandle, me.GridControl.PointToScreen(clientPtBottom)));
                            }
                        }
                        else if (WantHotTrack) // auf den Rest der Zeile
                        {
                            if (SingleClick != null)
                            {
                                SingleClick(this, new SingleClickEventArgs());
                            }
                        }
                    }
                }
                else if (WantHotTrack)
                {
                    // Without hover icons, any left click on a cell raises SingleClick while hot
                    // tracking is on.
                    if (SingleClick != null)
                    {
                        SingleClick(this, new SingleClickEventArgs());
                    }
                }
            }
        }

        #endregion // HoverMenüIcons

    }
}
