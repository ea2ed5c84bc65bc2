using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NorvoFen.ExtendedControls.Core.Properties;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid {
    /// <summary>
    ///     Vollständig skinnbare Grid-View für sämtliche Voyager-Dialoge.
    /// </summary>
    public class MyGridView : GridView {
        private RowCellCustomDrawEventArgs _customDrawCellArgs;
        private bool _wantHotTrack;
        private int _hotTrackRow = int.MinValue;
        private readonly Dictionary<Font, Font> _hotTrackFonts = new Dictionary<Font, Font>();
        /// <summary>
        ///     Vollständig skinnbare Grid-View für sämtliche Voyager-Dialoge.
        /// </summary>
        /// <param name="grid">Hosting-Grid</param>
        public MyGridView(DevExpress.XtraGrid.GridControl grid)
            : base(grid) {
            initAll();
        }
        /// <summary>
        ///     Vollständig skinnbare Grid-View für sämtliche Voyager-Dialoge.
        /// </summary>
        public MyGridView() {
            initAll();
        }
        /// <summary>
        ///     Get the view's registered name . This name is used to store the current
        ///     view layout to and restore it from an associated XML file.
        /// </summary>
        protected override string ViewName {
            get {
                return "MyGridView";
            }
        }
        /// <summary>
        ///     common init
        /// </summary>
        private void initAll() {
            Init();
            EmptyText = Resources.NoItems;
            if(!DesignModeHelper.IsDesignMode) {
                MouseMove += gridView1_MouseMove;
                MouseLeave += gridControl1_MouseLeave;
                FocusedRowChanged += MyGridView_FocusedRowChanged;
            }
            UserCellPadding = XtraGridDimensions.UserCellPaddingLight;
        }
        /// <summary>
        ///     Hintergrundfarbe überschreiben. Diese Farbe wird im Grid außerhalb seiner Zeilen angezeigt, z.B. für den
        ///     leeren Raum neben der letzten Spalte
        /// </summary>
        protected override Color BackColor {
            get {
                return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
            }
        }
        /// <summary>
        ///     Ermittelt die Spalten, die bei der Suche berücksichtigt werden.
        /// </summary>
        public event EventHandler<FindToColumnsCollectionEventArgs> FindToColumns;
        /// <summary>
        ///     Für die intern automatisch beim Suchen genutzte List&lt;IDataColumnInfo&gt;-Eigenschaft FindToColumns
        ///     wird der Rückgabewert hiervon übernommen
        /// </summary>
        /// <returns>
        /// </returns>
        protected override List<IDataColumnInfo> GetFindToColumnsCollection() {
            List<IDataColumnInfo> result = base.GetFindToColumnsCollection();
            var e = new FindToColumnsCollectionEventArgs {
                ColumnInfos = result
            };
            FindToColumns?.Invoke(this, e);
            return e.ColumnInfos;
        }
        /// <summary>
        /// Verhindert, dass Gruppenzeilen den Fokus erhalten; stattdessen wird eine benachbarte Datenzeile fokussiert.
        /// </summary>
        [DefaultValue(false)]
        public bool ForbidGroupRowSelection { get; set; }
        private void MyGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            if(!ForbidGroupRowSelection) {
                return;
            }
            if(e.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle || e.FocusedRowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) {
                return;
            }
            if(e.FocusedRowHandle < 0) {
                var gridView = (GridView)sender;
                int rowHandle;
                if(e.PrevFocusedRowHandle == int.MinValue) {
                    //Wurde vorher gar kein Focus gesetzt (erste automatische Auswahl auf Grid-Load z.B.) wurde, landen wir bei der 0. Zeile
                    rowHandle = 0;
                } else {
                    if(Control.MouseButtons == MouseButtons.Left || Control.MouseButtons == MouseButtons.Right) {
                        //Wenn die Auswahl-Änderung im Gefolge eines Mausclicks stattfindet, bleibt die bisherige Datenzeile ausgewählt
                        rowHandle = e.PrevFocusedRowHandle;
                    } else {
                        //Wenn die Auswahl-Änderung im Gefolge eines Tastaturevents stattfindet, müssen wir wissen, wohin der Cursor bewegt wurde
                        int prevVisibleIndex = gridView.GetVisibleIndex(e.PrevFocusedRowHandle);
                        int newVisibleIndex = gridView.GetVisibleIndex(e.FocusedRowHandle);

                        if(prevVisibleIndex > newVisibleIndex) {
                            //Cursor up
                            rowHandle = e.PrevFocusedRowHandle - 1;
                        } else {
                            //Cursor down
                            rowHandle = e.PrevFocusedRowHandle + 1;
                        }
                        if(rowHandle < 0) {
                            rowHandle = 0;
                        }
                        if(rowHandle >= gridView.DataRowCount) {
                            rowHandle = gridView.DataRowCount - 1;
                        }
                    }

                }
                gridView.FocusedRowHandle = rowHandle < 0 ? 0 : rowHandle;
            }
        }
        /// <summary>
        ///     Kann von erbenden Klasse bei Bedarf manuell aufgerufen werden falls neue Hintergrundfarbe reagiert werden
        ///     soll
        /// </summary>
        public void Init() {
            if(!DesignModeHelper.IsDesignMode) {
                Appearance.Row.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
                Appearance.Row.Options.UseFont = true;
                Appearance.Empty.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
                Appearance.Empty.Options.UseFont = true;
                Appearance.GroupPanel.Font = ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont;
                Appearance.GroupPanel.Options.UseFont = true;
                Appearance.GroupRow.Font = ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont;
                Appearance.GroupRow.Options.UseFont = true;
                Appearance.HeaderPanel.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
                Appearance.HeaderPanel.Options.UseFont = true;
                OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
                OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;
                OptionsView.EnableAppearanceEvenRow = false;
                OptionsView.EnableAppearanceOddRow = false;
                OptionsView.ShowHorizontalLines = DefaultBoolean.True;
                OptionsView.ShowVerticalLines = DefaultBoolean.False;
            }
        }
        [Localizable(true)]
        public string EmptyText { get; set; }
        /// <summary>
        ///     Ob sich bei Maus-Hovering die Zeile leicht verfärben soll
        /// </summary>
        [DefaultValue(false)]
        public bool WantHotTrack {
            get {
                return _wantHotTrack;
            }

            set {
                _wantHotTrack = value;
                setWantNoSelectedOrFocusedRow(value);
            }

        }
        /// <summary>
        /// Für Hot-Track wollen wir keine Anzeige für Focused-Cell / Focused-Row / Hide-Selection
        /// haben und auch keine Gruppen-Zeile selektierbar haben (wird in Eigenschaft ForbidGroupRowSelection gesetzt)
        /// </summary>
        /// <param name="wantNo"></param>
        void setWantNoSelectedOrFocusedRow(bool wantNo) {
            ForbidGroupRowSelection = wantNo;
            if(wantNo) {
                OptionsSelection.EnableAppearanceFocusedCell = false;
                OptionsSelection.EnableAppearanceFocusedRow = false;
                OptionsSelection.EnableAppearanceHideSelection = false;
            } else {
                OptionsSelection.EnableAppearanceFocusedCell = false;
                OptionsSelection.EnableAppearanceFocusedRow = true;
                OptionsSelection.EnableAppearanceHideSelection = false;
            }
        }
        /// <summary>
        ///     Anzeige eines Icons in der Zeile für ein Bearbeiten-Menü.
        /// </summary>
        [DefaultValue(false)]
        public bool WantHoverMenuIcon { get; set; }
        /// <summary>
        /// Sichtbarer Index der Spalte, in der das Icon für das Hover-Menü dargestellt wird.
        /// </summary>
        [DefaultValue(0)]
        public int HoverMenuIconVisibleColumnIndex { get; set; }
        public event EventHandler<NeedShowHoverMenuEventArgs> NeedShowHoverMenu;
        public event EventHandler<SingleClickEventArgs> SingleClick;
        /// <summary>
        ///     Für das Zeichnen, falls es sonst keine Einträge zu sehen gibt
        /// </summary>
        /// <param name="e">Zeichenkontext</param>
        protected override void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e) {
            base.RaiseCustomDrawEmptyForeground(e);
            if(!string.IsNullOrEmpty(EmptyText)) {
                if(RowCount != 0) {
                    return;
                }
                StringFormat sf = new StringFormat {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };
                e.Graphics.DrawString(EmptyText,
                                      e.Appearance.Font,
                                      SystemBrushes.ControlDark,
                                      new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height),
                                      sf);
                sf.Dispose();
            }
        }
        /// <summary>
        /// Ist WantHotTrack true und die übergebene Zeile einfärbbar, dann kann der Hover-Effekt erfolgen.
        /// </summary>
        /// <param name="rowHandle">Prüfkandidat</param>
        public virtual bool IsRowHotTrack(int rowHandle) {
            return WantHotTrack && CoreIsRowHotTrack(rowHandle);
        }
        /// <summary>
        /// Prüft, ob die übergebene Zeile für HotTrack hier generell in Frage kommt
        /// </summary>
        /// <param name="rowHandle">Prüfkandidat</param>
        /// <returns></returns>
        protected virtual bool CoreIsRowHotTrack(int rowHandle) {
            return rowHandle != int.MinValue && rowHandle == _hotTrackRow;
        }
        /// <summary>
        /// Zeile, über der sich die Maus gerade befindet
        /// </summary>
        private int HotTrackRow {
            get { return _hotTrackRow; }
            set {
                if(_hotTrackRow != value) {
                    int oldHotTrackRow = _hotTrackRow;
                    _hotTrackRow = value;
                    if(ActiveEditor != null) {
                        PostEditor(); //Falls gerade für diese Zeile ein Editor aktiv ist: Editor-Wert der Zelle zuweisen DANACH wird erst die Zeile refreshed
                    }
                    RefreshRow(oldHotTrackRow);
                    RefreshRow(_hotTrackRow);
                    GridControl.Cursor = _hotTrackRow >= 0 && WantHotTrack ? Cursors.Hand : Cursors.Default;
                }
            }
        }
        private void gridView1_MouseMove(object sender, MouseEventArgs e) {
            if(WantHotTrack || WantHoverMenuIcon) {
                GridView view = (GridView)sender;
                GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                HotTrackRow = hitInfo.InRowCell ? hitInfo.RowHandle : int.MinValue;
            }
            if(WantHoverMenuIcon) {
                GridView view = (GridView)sender;
                GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
                if(info.InRowCell && !(info.RowHandle == int.MinValue)) {
                    view.RefreshRow(info.RowHandle);
                }

            }
        }
        private void gridControl1_MouseLeave(object sender, EventArgs e) {
            if(WantHotTrack || WantHoverMenuIcon) {
                HotTrackRow = int.MinValue;
            }
        }
        protected override AppearanceObject RaiseGetRowCellStyle(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance) {
            AppearanceObject result = base.RaiseGetRowCellStyle(rowHandle, column, state, appearance);
            if(WantHotTrack && rowHandle == HotTrackRow && !string.IsNullOrWhiteSpace(GetRowCellDisplayText(rowHandle, column))) {
                appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.GridAppearanceInfos.GridViewRowHoverItemBackgroundColor;
                Font hotFont;
                if(!_hotTrackFonts.TryGetValue(appearance.Font, out hotFont)) {
                    FontStyle oldFontStyle = appearance.Font.Bold ? FontStyle.Bold : FontStyle.Regular;
                    hotFont = new Font(appearance.Font, FontStyle.Underline | oldFontStyle);
                    _hotTrackFonts[appearance.Font] = hotFont;
                }
                appearance.Font = hotFont;
            }
            return result;
        }

        /// <summary>
        /// Wird nach dem Zeichnen einer Zelle gefeuert. Damit können Zellen überzeichnet werden
        /// </summary>
        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawnCell;

        protected override void RaiseCustomDrawGroupRow(RowObjectCustomDrawEventArgs e) {
            e.Appearance.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
            base.RaiseCustomDrawGroupRow(e);
        }
        protected override void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) {
            _customDrawCellArgs = e;
            e.Appearance.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
            base.RaiseCustomDrawCell(e);
        }

        protected internal virtual void RaiseCustomDrawnCell(RowCellCustomDrawEventArgs e) {
            if(e == null) {
                e = _customDrawCellArgs;
            }
            CustomDrawnCell?.Invoke(this, e);
            if(WantHoverMenuIcon) {
                if((e?.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex) && IsDataRow(e?.RowHandle ?? -1) && CoreIsRowHotTrack(e.RowHandle)) {
                    Rectangle cellRectangle = e.Bounds;
                    int height = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover.Height;
                    Size imageSize = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover.Size;
                    Rectangle imageZoneRect = new Rectangle(cellRectangle.Right - imageSize.Width, cellRectangle.Top + 1 + (cellRectangle.Height - height) / 2, imageSize.Width,
                        imageSize.Height);
                    Point posInView = GridControl.PointToClient(Control.MousePosition);
                    bool mouseInImage = imageZoneRect.Contains(posInView);
                    Image img = mouseInImage
                                    ? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover
                                    : ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenNormal;
                    if(!WantHotTrack) {
                        GridControl.Cursor = mouseInImage ? Cursors.Hand : Cursors.Default;
                    }
                    e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), imageZoneRect);
                    e.Graphics.DrawImageUnscaled(img, imageZoneRect);
                }
            }
            _customDrawCellArgs = null;
        }
        protected override void RaiseRowCellClick(RowCellClickEventArgs e) {
            base.RaiseRowCellClick(e);
            if(e.Button == MouseButtons.Left) {
                if(WantHoverMenuIcon) {
                    MyGridView mygrid = this;
                    GridHitInfo info = mygrid.CalcHitInfo(e.Location);
                    if(info.InRowCell) {
                        Rectangle cellRectangle = mygrid.GetViewInfo().GetGridCellInfo(e.RowHandle, e.Column).Bounds;
                        int height = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover.Height;
                        Size imageSize = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover.Size;
                        Rectangle imageZoneRect = new Rectangle(cellRectangle.Right - imageSize.Width, cellRectangle.Top + 1 + (cellRectangle.Height - height) / 2, imageSize.Width,
                            imageSize.Height);
                        Point pt = e.Location;
                        if((imageZoneRect.Contains(pt)) && (e.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex && IsDataRow(e.RowHandle))) {
                            Point menuPos = new Point(imageZoneRect.Left, imageZoneRect.Bottom);
                            mygrid.SafeSelectSingleRow(info.RowHandle);
                            NeedShowHoverMenu?.Invoke(this, new NeedShowHoverMenuEventArgs(info.RowHandle, mygrid.GridControl.PointToScreen(menuPos)));
                        } else if(WantHotTrack) {
                            SingleClick?.Invoke(this, new SingleClickEventArgs());
                        }
                    }
                } else if(WantHotTrack) {
                    SingleClick?.Invoke(this, new SingleClickEventArgs());
                }
            }
        }

        /// <summary>
        /// Argumente für das Event für Suchvorgänge
        /// </summary>
        public class FindToColumnsCollectionEventArgs : EventArgs {
            /// <summary>
            /// Columns, in denen die Suche ausgeführt wird.
            /// </summary>
            public List<IDataColumnInfo> ColumnInfos { get; set; }
        }
    }
}
