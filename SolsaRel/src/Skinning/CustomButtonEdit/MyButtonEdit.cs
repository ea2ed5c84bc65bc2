/*
 * Single-line button editor with a fixed height, its own indents and skinned borders. Outside the
 * designer, when border skin info is present, the constructor rebuilds the view info through
 * RepositoryItemMyButtonEdit so the custom view info can read BorderSkinInfo. OnCreateControl then
 * applies the skin font and colors and locks the height. Height, MinimumSize and MaximumSize all
 * derive from calcHeight. The cue label and the button width share one extra indent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomButtonEdit
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyButtonEdit : ExtendedManagedCueButtonEdit, ISupportInitialize, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Border skin settings read by the view info's border painter; only the constructor sets
        /// them.
        /// </summary>
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        /// <summary>
        /// Remembers a DoHideCaret request so OnGotFocus can hide the caret again.
        /// </summary>
        private bool _wantHideCaret;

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
            // The caret is hidden again on every focus gain, so a DoHideCaret request lasts across
            // focus changes until DoShowCaret clears it.
            if (_wantHideCaret)
            {
                base.HideCaret();
            }
        }

        protected override Padding DefaultMargin
        {
            get
            {
                return MyTextEdit.DefMargin;
            }
        }

        /// <summary>
        /// Extra horizontal space in pixels, added both to the cue label's X and to the reported
        /// button width.
        /// </summary>
        private const int AddIndent = 5;

        protected override Point CalculateCueLabelPosition(Point location)
        {
            var result = base.CalculateCueLabelPosition(location);
            // X ignores the base result and is 4 + AdditionalCueOffsetX + 5, for example 9 when
            // the offset is 0. This is the text indent of MyButtonEditViewInfo plus the extra
            // indent; only Y comes from the base.
            return new Point(
                MyButtonEditViewInfo.MyTextSideIndent + AdditionalCueOffsetX + AddIndent,
                result.Y);
        }

        protected override int ButtonsWidths
        {
            get
            {
                // Reports 5 pixels more than the base button width.
                return base.ButtonsWidths + AddIndent;
            }
        }

        public MyButtonEdit()
            : this(MyBorderSkinInfo.Default)
        {
        }

        public MyButtonEdit(MyBorderSkinInfo skinInfo)
        {
            WantHoverBorder = true;
            WantFocusBorder = true;
            WantDisabledBorder = true;
            // Assigned before the view info is rebuilt below, because the rebuilt view info
            // chooses its border painter from this value.
            BorderSkinInfo = skinInfo;
            if (!DesignModeHelper.IsDesignMode)
            {
                if (!BorderSkinInfo.IsEmpty())
                {
                    // Replaces the base editor's _viewInfo with one from
                    // Properties.CreateViewInfo(), which at run time is a MyButtonEditViewInfo.
                    // Empty skin info skips this and keeps the stock view info.
                    ReflectionHelpers.SetField(this, "_viewInfo", Properties.CreateViewInfo());
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
            ViewInfo.AppearanceDisabled.ForeColor = SkinHelper.DisabledTextColor;
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
            // AutoHeight is turned off so the fixed height assigned below is kept.
            Properties.AutoHeight = false;
            Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;

            Height = calcHeight();
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get
            {
                return calcHeight();

            }

            set
            {
                // The assigned value is ignored; the height is always recalculated.
                base.Height = calcHeight();
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                // Minimum and maximum share the fixed height, so only the width (10 to 16384) can
                // vary.
                return new Size(10, calcHeight());
            }

            set
            {
                base.MinimumSize = new Size(10, calcHeight());
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                return new Size(16384, calcHeight());
            }

            set
            {
                base.MaximumSize = new Size(16384, calcHeight());
            }
        }

        private int calcHeight()
        {
            // The height is 30 pixels, or 28 when BorderStyle is NoBorder.
            return 30 - ((BorderStyle == BorderStyles.NoBorder) ? 2 : 0);
        }

        static MyButtonEdit()
        {
            // Registers the editor type before the first instance is created.
            RepositoryItemMyButtonEdit.Register();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                base.OnPaint(e);
                return;
            }

            // Outside the designer, the whole bounds are filled with the appearance's back brush
            // before base painting draws over them.
            var brush = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);
            var bounds = ViewInfo.Bounds;
            e.Graphics.FillRectangle(brush, bounds);

            base.OnPaint(e);
        }

        public override string EditorTypeName
        {
            get
            {
                // Must match RepositoryItemMyButtonEdit.EditorName, which Register uses as the
                // registry key.
                return "MyButtonEdit";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyButtonEdit Properties
        {
            get
            {
                return base.Properties as RepositoryItemMyButtonEdit;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
