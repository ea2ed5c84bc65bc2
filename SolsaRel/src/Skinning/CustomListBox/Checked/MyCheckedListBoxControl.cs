/*
 * A checked list box that can draw its border through MySkinTextBorderPainter using its own
 * BorderSkinInfo, and that can limit checking to a single item. Outside design mode the control
 * creates MyCheckedListBoxControlViewInfo with itself as the border skin provider. That view info
 * falls back to the base border painter when the skin info is empty, and it drops the hot border
 * state once the mouse is outside the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomListBox.Checked
{
    public class MyCheckedListBoxPainter : PainterCheckedListBox
    {
        protected override void DrawBorder( ControlGraphicsInfoArgs info )
        {
            base.DrawBorder( info );
        }
    }

    public class MyCheckedListBoxControlViewInfo : CheckedListBoxViewInfo
    {
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyCheckedListBoxControlViewInfo( CheckedListBoxControl item, IMyBorderSkinInfoProvider skinInfoProvider )
            : base( item )
        {
            _skinInfoProvider = skinInfoProvider;
        }

        /// <summary>
        /// The control's Bounds are in its parent's coordinates, so they are turned into screen
        /// coordinates through Parent before the mouse position is tested; Hot is cleared when the
        /// pointer is outside, and other state flags are kept.
        /// </summary>
        public override ObjectState CalcBorderState()
        {
            ObjectState ret = base.CalcBorderState();

            if ( ret.HasFlag( ObjectState.Hot ) )
            {
                if ( !this.OwnerControl.Parent.RectangleToScreen( this.OwnerControl.Bounds ).Contains( Control.MousePosition ) )
                {
                    unchecked { ret &= ~ObjectState.Hot; }
                }
            }

            return ret;
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            return base.CreateItemPainter();
        }

        protected override BorderPainter GetBorderPainterCore()
        {
            if ( DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty() )
                return base.GetBorderPainterCore();

            return new MySkinTextBorderPainter( OwnerControl.LookAndFeel, _skinInfoProvider );
        }

    }

    public class MyCheckedListBoxControl : CheckedListBoxControl, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Read by the view info's border painter through IMyBorderSkinInfoProvider; it is set only
        /// in the constructor.
        /// </summary>
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        /// <summary>
        /// By default, this is true.
        /// </summary>
        [DefaultValue( true )]
        public bool WantHoverBorder { get; set; }

        /// <summary>
        /// By default, this is true.
        /// </summary>
        [DefaultValue( true )]
        public bool WantFocusBorder { get; set; }

        /// <summary>
        /// By default, this is true.
        /// </summary>
        [DefaultValue( true )]
        public bool WantDisabledBorder { get; set; }

        [DefaultValue( true )]
        public bool AllowMultipleChecks { get; set; }

        protected override Padding DefaultMargin
        {
            get
            {
                return MyTextEdit.DefMargin;
            }
        }

        public void ClearSelection()
        {
            // The selection is dropped by switching SelectionMode to None and back to the saved
            // mode, and the control is then repainted.
            var selMode = SelectionMode;
            SelectionMode = SelectionMode.None;
            SelectionMode = selMode;
            this.Refresh();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Runs when the control is created, so a Font set before then is replaced by the
            // dialog font.
            Font = SkinHelper.DialogNormalControlFont;
        }

        public MyCheckedListBoxControl()
            :
            this( MyBorderSkinInfo.Default )
        {
        }

        public MyCheckedListBoxControl( MyBorderSkinInfo skinInfo )
        {
            BorderSkinInfo = skinInfo;

            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;
            AllowMultipleChecks = true;

            // With a non-empty skin info, the field named "viewInfo" is overwritten through
            // SetField with a view info made after BorderSkinInfo is set.
            if ( !DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty() )
            {
                this.SetField( "viewInfo", doCreateViewInfo() );
            }

            this.HotTrackItems = false;
            this.ItemCheck += MyCheckedListBoxControl_ItemCheck;
        }

        private void MyCheckedListBoxControl_ItemCheck( object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e )
        {
            // In single-check mode, checking an item unchecks every other checked item: checking
            // item 2 while item 0 is checked leaves only item 2 checked. ReferenceEquals skips the
            // item being checked.
            if ( !AllowMultipleChecks && e.State == CheckState.Checked )
            {
                foreach ( CheckedListBoxItem item in Items )
                {
                    if ( !ReferenceEquals( item, Items[e.Index] ) && item.CheckState == CheckState.Checked )
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return doCreateViewInfo();
        }

        private BaseStyleControlViewInfo doCreateViewInfo()
        {
            if ( DesignModeHelper.IsDesignMode )
                return base.CreateViewInfo();

            return new MyCheckedListBoxControlViewInfo( this, this );
        }

        protected override BaseControlPainter CreatePainter()
        {
            if ( DesignModeHelper.IsDesignMode )
                return base.CreatePainter();

            return new MyCheckedListBoxPainter();
        }
    }
}
