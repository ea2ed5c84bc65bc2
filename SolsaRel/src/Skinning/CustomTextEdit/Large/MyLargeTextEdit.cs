/*
 * A fixed-height text editor with a cue label and skinned borders, which acts as its own
 * border-name provider. The constructor stores a name set and turns on the three Want flags.
 * Outside design mode, and with a non-empty set, it replaces the inherited view info through
 * reflection with one made by its repository item. Height, minimum size and maximum size are
 * pinned to 43 pixels, OnCreateControl applies fonts and colors, and OnPaint fills the bounds with
 * the back brush before the base paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomTextEdit.Large
{
    [DesignerAttribute(typeof(MySingleLineInputCustomerDesigner))]
    public class MyLargeTextEdit : ExtendedManagedCueTextEdit, IMyBorderSkinInfoProvider
    {
        private const int AddIndent = 5;
        private bool _wantHideCaret;

        public MyBorderSkinInfo BorderSkinInfo { get; private set; }
        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        /// <summary>
        /// The flag records the request, so OnGotFocus can hide the caret again after the base
        /// focus handler has run.
        /// </summary>
        public void DoHideCaret()
        {
            base.HideCaret();
            _wantHideCaret = true;
        }
        public void DoShowCaret()
        {
            base.ShowCaret();
            _wantHideCaret = false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (_wantHideCaret)
            {
                base.HideCaret();
            }
        }


        public MyLargeTextEdit()
            : this(MyBorderSkinInfo.Default)
        {
        }
        /// <summary>
        /// The Want flags are set here so their starting values match the DefaultValue(true)
        /// attributes. A null skinInfo counts as empty, so the view info is then left unchanged.
        /// </summary>
        public MyLargeTextEdit(MyBorderSkinInfo skinInfo)
        {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;
            if (!DesignModeHelper.IsDesignMode &&
                skinInfo.IsEmpty() == false)
            {
                ReflectionHelpers.SetField<BaseEditViewInfo>(this, "_viewInfo", Properties.CreateViewInfo());
            }
        }
        /// <summary>
        /// The base result is used only for Y. Example: with AdditionalCueOffsetX of 2 the label
        /// sits at X 13, whatever X the base computed.
        /// </summary>
        protected override Point CalculateCueLabelPosition(Point location)
        {
            Point defaultLocation = base.CalculateCueLabelPosition(location);
            return new Point(11 + AdditionalCueOffsetX, defaultLocation.Y);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ViewInfo.Appearance.Font = SkinHelper.DialogLargeControlFont;
            // AutoHeight is turned off so that the fixed Height of 43 can take effect.
            Properties.AutoHeight = false;
            Height = 43;
            this.ForeColor = SkinHelper.DialogElementTextColor;
            ViewInfo.AppearanceDisabled.ForeColor = SkinHelper.DisabledTextColor;
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
        }

        #region Cool

        /// <summary>
        /// Reads through this property report 43, and writes through it store 43 whatever value is
        /// given.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get
            {
                return 43;
            }
            set
            {
                base.Height = 43;
            }
        }
        /// <summary>
        /// Width may range from 10 to 16384 while height stays at 43, in line with the Height
        /// property; MaximumSize below uses the same bounds.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Size MinimumSize
        {
            get
            {
                return new System.Drawing.Size(10, 43);
            }
            set
            {
                base.MinimumSize = new System.Drawing.Size(10, 43);
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Size MaximumSize
        {
            get
            {
                return new System.Drawing.Size(16384, 43);
            }
            set
            {
                base.MaximumSize = new System.Drawing.Size(16384, 43);
            }
        }
        #endregion

        /// <summary>
        /// Makes sure the editor name is registered before the first instance is built.
        /// </summary>
        static MyLargeTextEdit()
        {
            RepositoryItemMyLargeTextEdit.Register();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Fills the view bounds with the appearance's back brush before the base painting
            // draws on top.
            var b = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);
Rectangle c = ViewInfo.Bounds;
            e.Graphics.FillRectangle(b, c);
            base.OnPaint(e);
        }

        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemMyLargeTextEdit.EditorName;
            }
        }

        /// <summary>
        /// Casts the base repository item, and yields null if the item is of some other type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyLargeTextEdit Properties
        {
            get
            {
                return base.Properties as RepositoryItemMyLargeTextEdit;
            }
        }
    }
}
