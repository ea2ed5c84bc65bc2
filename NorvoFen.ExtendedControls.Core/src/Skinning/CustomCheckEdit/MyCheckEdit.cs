/*
 * Defines a themed check box editor and wires it into the editor registry. MyCheckEdit is the
 * control, and its repository item supplies MyCheckEditViewInfo. That view info widens the gap
 * between glyph and caption and turns the focus rectangle off by default. Outside design mode, it
 * also uses MyCheckEditPainter to lift the caption by one pixel. On creation the control takes the
 * theme's dialog font and its normal and disabled text colours, and its padding is pinned at zero.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit
{
    public class MyCheckEditPainter : SkinCheckObjectPainter
    {
        /// <summary>
        /// Added to the caption's Y, so a base rectangle at Y = 5 is drawn at Y = 4.
        /// </summary>
        public const int CaptionAddY = -1;

        public MyCheckEditPainter(ISkinProvider provider)
            : base(provider)
        { }

        protected override Rectangle CalcCaptionRect(BaseCheckObjectInfoArgs ee, Rectangle bounds,
            Rectangle caption, Rectangle glyph)
        {
            // The base painter places the caption beside the glyph first; only the vertical
            // position is then changed, and X, width and height stay as computed.
            Rectangle res = base.CalcCaptionRect(ee, bounds, caption, glyph);

            res.Y += CaptionAddY;

            return res;
        }
    }

    public class MyCheckEditViewInfo : CheckEditViewInfo
    {
        public MyCheckEditViewInfo(RepositoryItem item)
            : base(item)
        { }

        protected override BaseCheckObjectInfoArgs CreateCheckArgs()
        {
            var res = base.CreateCheckArgs();

            // Gap in pixels between the check glyph and the caption text.
            res.TextGlyphIndent = 8;

            return res;
        }

        protected override BaseCheckObjectPainter CreateCheckPainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateCheckPainter();
            return new MyCheckEditPainter(LookAndFeel.ActiveLookAndFeel);
        }

        /// <summary>
        /// With this off, no focus rectangle is drawn unless AllowDrawFocusRect is enabled by a
        /// setting.
        /// </summary>
        public override bool DefaultAllowDrawFocusRect
        {
            get { return false; }
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
            // When the focus rectangle is allowed, the content area grows by FocusRectThin on
            // every side: with FocusRectThin = 1, a 100 × 20 area at (10, 5) becomes 102 × 22 at
            // (9, 4).
            if (AllowDrawFocusRect)
                fContentRect.Inflate(FocusRectThin, FocusRectThin);
        }
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemMyCheckEdit : RepositoryItemCheckEdit
    {
        internal const string EditorName = "MyCheckEdit";

        public override BaseEditViewInfo CreateViewInfo()
        { return new MyCheckEditViewInfo(this); }

        static RepositoryItemMyCheckEdit()
        {
            Register();
        }

        public static void Register()
        {
            // The entry links the name MyCheckEdit to the control and repository item types; the
            // view info used at run time comes from CreateViewInfo above.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                typeof(MyCheckEdit), typeof(RepositoryItemMyCheckEdit),
                typeof(CheckEditViewInfo),
                new DevExpress.XtraEditors.Drawing.CheckEditPainter(), true));
        }

        public override string EditorTypeName
        {
            get { return EditorName; }
        }
    }

    [Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class MyCheckEdit : CheckEdit
    {
        public MyCheckEdit()
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            Padding = new Padding(0, 0, 0, 0);
        }

        static MyCheckEdit()
        {
            RepositoryItemMyCheckEdit.Register();
        }


        /// <summary>
        /// Padding is hidden from the designer and fixed at zero: the getter always returns zero,
        /// and the setter ignores the given value and writes zero to the base.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get
            {
                return new Padding(0, 0, 0, 0);
            }

            set
            {
                base.Padding = new Padding(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Shares the default margin of MyTextEdit, so both editors get the same spacing in a form.
        /// </summary>
        protected override Padding DefaultMargin
        { get { return CustomTextEdit.Normal.MyTextEdit.DefMargin; } }

        protected override Padding DefaultPadding
        { get { return new Padding(0, 0, 0, 0); } }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;

            var skin = ProducerSkinManager.Instance.CurrentSkin;

            ViewInfo.Appearance.ForeColor = skin.DialogElementAppearanceInfos.DialogElementTextColor;
            // The Use flags make the themed colours take effect instead of the look-and-feel
            // defaults, for both the enabled and disabled states.
            ViewInfo.Appearance.Options.UseForeColor = true;

            ViewInfo.AppearanceDisabled.ForeColor = skin.DialogElementAppearanceInfos.DisabledTextColor;
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
        }

        public override string EditorTypeName
        {
            get { return RepositoryItemMyCheckEdit.EditorName; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyCheckEdit Properties { get { return base.Properties as RepositoryItemMyCheckEdit; } }
    }
}
