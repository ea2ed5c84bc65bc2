/*
 * Supplies a checked list box whose border is drawn from a border skin info and whose font comes
 * from the skin manager. The control passes itself to its view info as the border skin provider.
 * The view info picks the skinned border painter unless the designer is running or the skin info
 * is empty, and it clears the hot border state once the mouse has left the control. When
 * AllowMultipleChecks is off, an ItemCheck handler unchecks every other checked item, so at most
 * one item stays checked.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked
{
    public class MyCheckedListBoxPainter : PainterCheckedListBox
    {
        protected override void DrawBorder( ControlGraphicsInfoArgs info )
        {
            base.DrawBorder( info );
        }
    }

    /// <summary>
    /// View info that tracks hover by the mouse's real position and chooses the border painter from
    /// the skin info of its provider.
    /// </summary>
    public class MyCheckedListBoxControlViewInfo : CheckedListBoxViewInfo
    {
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyCheckedListBoxControlViewInfo( CheckedListBoxControl item, IMyBorderSkinInfoProvider skinInfoProvider )
            :
                base( item )
        {
            _skinInfoProvider = skinInfoProvider;
        }

        /// <summary>
        /// Keeps the base state but drops Hot when the cursor is outside the control. Bounds are in
        /// parent coordinates, so the parent converts them to screen space. For example, a control
        /// at (10,20) of size 100x50, in a parent whose client origin is at screen (300,200),
        /// covers (310,220)–(410,270); with the mouse at (500,230) Hot is removed.
        /// </summary>
        public override ObjectState CalcBorderState()
        {
            ObjectState os = base.CalcBorderState();

            if ( os.HasFlag( ObjectState.Hot ) )
            {
                if (
                    !OwnerControl.Parent.RectangleToScreen( OwnerControl.Bounds ).Contains(
                     Control.MousePosition ) )
                {
                    os &= ~ObjectState.Hot;
                }
            }

            return os;
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            return base.CreateItemPainter();
        }

        /// <summary>
        /// Falls back to the stock painter in the designer, without a provider, or when the
        /// provider's skin info is empty; otherwise the border comes from MySkinTextBorderPainter.
        /// </summary>
        protected override BorderPainter GetBorderPainterCore()
        {
            if (
                DesignModeHelper.IsDesignMode ||
                _skinInfoProvider == null ||
                _skinInfoProvider.BorderSkinInfo.IsEmpty() )
            {
                return base.GetBorderPainterCore();
            }

            return new MySkinTextBorderPainter( OwnerControl.LookAndFeel, _skinInfoProvider );
        }
    }

    public class MyCheckedListBoxControl : CheckedListBoxControl, IMyBorderSkinInfoProvider
    {
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [System.ComponentModel.DefaultValue( true )]
        public bool WantHoverBorder { get; set; }

        [System.ComponentModel.DefaultValue( true )]
        public bool WantFocusBorder { get; set; }

        [System.ComponentModel.DefaultValue( true )]
        public bool WantDisabledBorder { get; set; }

        [System.ComponentModel.DefaultValue( true )]
        public bool AllowMultipleChecks { get; set; }

        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        /// <summary>
        /// Switching the mode to None and back relies on that switch discarding the current
        /// selection while the mode itself is left unchanged; Refresh then repaints without the
        /// highlight.
        /// </summary>
        public void ClearSelection()
        {
            var b = SelectionMode;
            SelectionMode = SelectionMode.None;
            SelectionMode = b;
            Refresh();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Set after base creation, so the skin font replaces whatever font the control had
            // before it was created.
            Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        public MyCheckedListBoxControl()
            :
                this( MyBorderSkinInfo.Default )
        {
        }

        public MyCheckedListBoxControl( MyBorderSkinInfo skinInfo )
        {
            this.BorderSkinInfo = skinInfo;
            this.WantFocusBorder = true;
            this.WantHoverBorder = true;
            this.WantDisabledBorder = true;
            this.AllowMultipleChecks = true;

            // Overwrites the base type's "viewInfo" field with the custom view info. This happens
            // only at run time and only with a non-empty skin info, so designer and unskinned
            // instances keep the base view info.
            if ( !DesignModeHelper.IsDesignMode && !this.BorderSkinInfo.IsEmpty() )
            {
                ReflectionHelpers.SetField<BaseStyleControlViewInfo>( this, "viewInfo",
                                                                      doCreateViewInfo() );
            }

            // Items are not highlighted on hover.
            this.HotTrackItems = false;

            ItemCheck += MyCheckedListBoxControl_ItemCheck;
        }

        private void MyCheckedListBoxControl_ItemCheck( object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e )
        {
            // Only a transition to Checked with single-check mode active triggers the sweep. For
            // example, with A checked and C being checked, A becomes Unchecked and C stays
            // checked. ReferenceEquals keeps items that are equal but distinct from being treated
            // as the item being checked.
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
            {
                return base.CreateViewInfo();
            }

            // The control serves as both the owner and the border skin provider, so the view info
            // reads the control's own BorderSkinInfo.
            return new MyCheckedListBoxControlViewInfo( this, this );
        }

        protected override BaseControlPainter CreatePainter()
        {
            if ( DesignModeHelper.IsDesignMode )
            {
                return base.CreatePainter();
            }

            return new MyCheckedListBoxPainter();
        }
    }
}
