/*
 * Extends the DevExpress list box so that it draws borders from a border skin description and
 * takes its font from the shared skin manager. The constructor stores the skin info and sets the
 * hover, focus and disabled border flags and hot tracking to off. Outside design mode, a custom
 * view info and painter replace the stock ones. At design time the base implementations are used.
 */
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal
{
    public class MyListBoxControl : ListBoxControl, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Backs WantHideFocusRectangle; the constructor sets it to true, matching the declared
        /// default.
        /// </summary>
        private bool _wantHideFocusRectangle;

        public MyBorderSkinInfo BorderSkinInfo { get; }

        [System.ComponentModel.DefaultValue( false )]
        public bool WantHoverBorder { get; set; }

        [System.ComponentModel.DefaultValue( false )]
        public bool WantFocusBorder { get; set; }

        [System.ComponentModel.DefaultValue( false )]
        public bool WantDisabledBorder { get; set; }

        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        public void ClearSelection()
        {
            // Switching SelectionMode to None and back to the saved mode drops the current
            // selection but keeps the caller's mode.
            var b = SelectionMode;
            SelectionMode = SelectionMode.None;
            SelectionMode = b;
            Refresh();
        }

        [System.ComponentModel.DefaultValue(true)]
        public virtual bool WantHideFocusRectangle
        {
            get { return _wantHideFocusRectangle; }
            set { _wantHideFocusRectangle = value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Runs after base creation, so the skin manager's dialog font replaces any font
            // assigned before the control was created.
            Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        public MyListBoxControl()
            :
                this( MyBorderSkinInfo.Default )
        {
        }

        public MyListBoxControl( MyBorderSkinInfo skinInfo )
        {
            this.BorderSkinInfo = skinInfo;
            this.WantFocusBorder = false;
            this.WantHoverBorder = false;
            this.WantDisabledBorder = false;
            this._wantHideFocusRectangle = true;

            // With empty skin info or at design time the base view info stays; otherwise the base
            // class's private viewInfo field is overwritten with the custom view info, built once
            // BorderSkinInfo is set.
            if ( !DesignModeHelper.IsDesignMode && !this.BorderSkinInfo.IsEmpty() )
            {
                ReflectionHelpers.SetField<BaseStyleControlViewInfo>( this, "viewInfo",
                                                                      doCreateViewInfo() );
            }

            this.HotTrackItems = false;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return doCreateViewInfo();
        }

        /// <summary>
        /// Shared by the constructor and CreateViewInfo so both return the same view info type for
        /// the same mode.
        /// </summary>
        private BaseStyleControlViewInfo doCreateViewInfo()
        {
            if ( DesignModeHelper.IsDesignMode )
            {
                return base.CreateViewInfo();
            }

            return new MyListBoxControlViewInfo( this, this );
        }

        protected override BaseControlPainter CreatePainter()
        {
            if ( DesignModeHelper.IsDesignMode )
            {
                return base.CreatePainter();
            }

            return new MyListBoxPainter();
        }
    }
}
