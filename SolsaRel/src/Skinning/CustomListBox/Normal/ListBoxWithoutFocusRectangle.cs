/*
 * Defines DevExpress list box controls, and the view infos and painters behind them, that hide the
 * focus rectangle on items and control how the border is drawn. Outside design mode, each control
 * overrides CreateViewInfo and CreatePainter to return its own view info and MyListBoxPainter. In
 * design mode, the stock ones are used. Each view info picks an item painter that draws items
 * without focus decoration. MyListBoxControlViewInfo also gets its border painter from the border
 * skin info of the owning control, which passes itself in as provider. It drops the Hot border
 * state when the mouse is outside the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomListBox.Normal
{
    public class ListBoxWithoutFocusRectangleItemPainter : ListBoxItemPainter
    {
        protected override void DrawItemBar( ListBoxItemObjectInfoArgs e )
        {
            // Only fills the item bounds with the paint appearance and does not call the base
            // drawing, so no focus rectangle is drawn.
            e.PaintAppearance.FillRectangle( e.Cache, e.Bounds );
        }
    }

    public class ListBoxWithoutFocusRectangleSkinItemPainter : ListBoxSkinItemPainter
    {
        protected override void DrawItemBar( ListBoxItemObjectInfoArgs e )
        {
            // Removes the Focus flag from the item state before the skin painter runs, so the
            // skinned highlight is drawn as for an unfocused item.
            unchecked { e.ItemState &= (DrawItemState)~DrawItemState.Focus; }
            base.DrawItemBar( e );
        }
    }

    public class MyListBoxControlWithoutBorderViewInfo : BaseListBoxViewInfo
    {
        public MyListBoxControlWithoutBorderViewInfo( BaseListBoxControl item )
            : base( item )
        {
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            // Uses the skin-aware painter when skinned highlighting is enabled, otherwise the
            // plain fill painter.
            if ( IsSkinnedHighlightingEnabled )
                return new ListBoxWithoutFocusRectangleSkinItemPainter();
            return new ListBoxWithoutFocusRectangleItemPainter();
        }
    }

    public class MyListBoxWithoutBorderControl : ListBoxControl
    {
        protected override Padding DefaultMargin
        {
            get
            {
                return MyTextEdit.DefMargin;
            }
        }

        /// <summary>
        /// Fügt eine Omethode hinzu, um die Selection zu zurückzudesetzen
        /// </summary>
        public void ClearSelection()
        {
            // Switches the selection mode to None and back to reset the selection, keeping the
            // original mode, then repaints right away.
            var selMode = SelectionMode;
            SelectionMode = SelectionMode.None;
            SelectionMode = selMode;
            this.Refresh();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Runs after the base handler, so this font replaces any font assigned before the
            // control was created.
            Font = SkinHelper.DialogNormalControlFont;
        }

        public MyListBoxWithoutBorderControl()
        {
            // Writes straight to the base property. The override below reports NoBorder and
            // ignores any value assigned later.
            base.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.HotTrackItems = false;
        }

        /// <summary>
        /// Der BorderStyle darf nie geändert werden, Blind macht man es nichtsdestotrotz...
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderStyles BorderStyle
        {
            get
            {
                return BorderStyles.NoBorder;
            }

            set
            {
                base.BorderStyle = BorderStyles.NoBorder;
            }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return doCreateViewInfo();
        }

        private BaseStyleControlViewInfo doCreateViewInfo()
        {
            // The designer gets the stock view info so the control can be edited at design time.
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();

            return new MyListBoxControlWithoutBorderViewInfo( this );
        }

        protected override BaseControlPainter CreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreatePainter();

            return new MyListBoxPainter();
        }
    }

    public class ListBoxWithoutFocusRectangle : MyListBoxControl
    {
        public ListBoxWithoutFocusRectangle()
        {
            // The override below stays true whatever is assigned, so this line only passes true on
            // to the base field.
            this.WantHideFocusRectangle = true;
        }

        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override bool WantHideFocusRectangle
        {
            get
            {
                return true;
            }
            set
            {
                base.WantHideFocusRectangle = true;
            }
        }
    }

    public class MyListBoxPainter : BaseListBoxPainter
    {
        protected override void DrawBorder( ControlGraphicsInfoArgs info )
        {
            base.DrawBorder( info );
        }
    }

    public class MyListBoxControlViewInfo : BaseListBoxViewInfo
    {
        /// <summary>
        /// Can be null; GetBorderPainterCore then falls back to the stock border painter.
        /// </summary>
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyListBoxControlViewInfo( BaseListBoxControl item, IMyBorderSkinInfoProvider skinInfoProvider )
            : base( item )
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public override ObjectState CalcBorderState()
        {
            ObjectState ret = base.CalcBorderState();

            // Bounds are in parent coordinates, so they are turned into screen coordinates through
            // Parent before they are compared with the screen mouse position. This needs a
            // non-null Parent. For example, if the base reports Hot but the cursor is outside,
            // only Hot is cleared and the other flags stay.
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
            // The cast needs the owner to be a MyListBoxControl, although the constructor accepts
            // any BaseListBoxControl.
            if (((MyListBoxControl)OwnerControl).WantHideFocusRectangle)
            {
                if (IsSkinnedHighlightingEnabled)
                    return new ListBoxWithoutFocusRectangleSkinItemPainter();
                return new ListBoxWithoutFocusRectangleItemPainter();
            }

            return base.CreateItemPainter();
        }

        protected override BorderPainter GetBorderPainterCore()
        {
            // Uses the stock painter in design mode, when there is no provider, or when the skin
            // info is empty.
            if ( DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty() )
                return base.GetBorderPainterCore();

            return new MySkinTextBorderPainter( OwnerControl.LookAndFeel, _skinInfoProvider );
        }

    }

    public class MyListBoxControl : ListBoxControl, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Assigned only in the constructor; view infos read it through IMyBorderSkinInfoProvider.
        /// </summary>
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue( false )]
        public bool WantHoverBorder { get; set; }
        [DefaultValue( false )]
        public bool WantFocusBorder { get; set; }
        [DefaultValue( false )]
        public bool WantDisabledBorder { get; set; }

        protected override Padding DefaultMargin
        {
            get
            {
                return MyTextEdit.DefMargin;
            }
        }

        public void ClearSelection()
        {
            var selMode = SelectionMode;
            SelectionMode = SelectionMode.None;
            SelectionMode = selMode;
            this.Refresh();
        }

        /// <summary>
        /// The initializer gives false, but the constructor sets true, which matches the
        /// DefaultValue(true) attribute.
        /// </summary>
        private bool _wantHideFocusRectangle = false;
        /// <summary>
        /// Hides the white dashed rectangle around the selected item.
        /// </summary>
        [DefaultValue( true )]
        public virtual bool WantHideFocusRectangle
        {
            get
            {
                return _wantHideFocusRectangle;
            }
            set
            {
                _wantHideFocusRectangle = value;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Font = SkinHelper.DialogNormalControlFont;
        }

        /// <summary>
        /// Chains to the main constructor with MyBorderSkinInfo.Default.
        /// </summary>
        public MyListBoxControl()
            :
            this( MyBorderSkinInfo.Default )
        {
        }

        public MyListBoxControl( MyBorderSkinInfo skinInfo )
        {
            // Set before the view info below is created, so its border painter choice can read it.
            BorderSkinInfo = skinInfo;

            WantFocusBorder = false;
            WantHoverBorder = false;
            WantDisabledBorder = false;
            _wantHideFocusRectangle = true;

            // Stores a freshly created custom view info under the name viewInfo once
            // BorderSkinInfo is set. This is skipped in design mode or when the skin info is
            // empty.
            if ( !DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty() )
            {
                this.SetField( "viewInfo", doCreateViewInfo() );
            }

            this.HotTrackItems = false;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return doCreateViewInfo();
        }

        private BaseStyleControlViewInfo doCreateViewInfo()
        {
            if ( DesignModeHelper.IsDesignMode )
                return base.CreateViewInfo();

            // The control is passed twice: once as owner and once as the provider of its border
            // skin info.
            return new MyListBoxControlViewInfo( this, this );
        }

        protected override BaseControlPainter CreatePainter()
        {
            if ( DesignModeHelper.IsDesignMode )
                return base.CreatePainter();

            return new MyListBoxPainter();
        }
    }
}
