/*
 * Defines a check box editor that draws its caption one pixel higher, leaves an 8-pixel gap
 * between glyph and text, hides the focus rectangle by default and keeps its padding fixed at
 * zero. MyCheckEdit is tied to RepositoryItemMyCheckEdit through the shared editor name. The
 * repository item creates MyCheckEditViewInfo, and that view info creates MyCheckEditPainter
 * outside design mode. Both types call Register from their static constructors, so the editor name
 * is registered with EditorRegistrationInfo before either type is used.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using Padding = System.Windows.Forms.Padding;

namespace SolsaRel.Skinning.CustomCheckEdit
{
    public class MyCheckEditPainter : SkinCheckObjectPainter
    {
        public const int CaptionAddY = -1;

        public MyCheckEditPainter(DevExpress.Skins.ISkinProvider provider)
            : base(provider)
        {
        }

        /// <summary>
        /// Takes the caption rectangle the skin painter computes and moves it by CaptionAddY,
        /// keeping width and height the same; with a base Y of 5 the caption is drawn at Y 4.
        /// </summary>
        protected override System.Drawing.Rectangle CalcCaptionRect(BaseCheckObjectInfoArgs ee, System.Drawing.Rectangle bounds, System.Drawing.Rectangle caption, System.Drawing.Rectangle glyph)
        {
            var result = base.CalcCaptionRect(ee, bounds, caption, glyph);
            result.Y += CaptionAddY;
            return result;
        }
    }

    public class MyCheckEditViewInfo : CheckEditViewInfo
    {
        public MyCheckEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        protected override BaseCheckObjectInfoArgs CreateCheckArgs()
        {
            var result = base.CreateCheckArgs();
            // Sets the gap between the check glyph and the caption text on the args that the check
            // painter receives.
            result.TextGlyphIndent = 8;
            return result;
        }

        protected override BaseCheckObjectPainter CreateCheckPainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateCheckPainter();
            }
            // The painter is bound to the active look and feel, so it follows the current skin.
            return new MyCheckEditPainter(LookAndFeel.ActiveLookAndFeel);
        }

        public override bool DefaultAllowDrawFocusRect
        {
            get
            {
                return false;
            }
        }

        protected override void CalcContentRect(System.Drawing.Rectangle bounds)
        {
            base.CalcContentRect(bounds);
            // The focus rectangle is off by default through DefaultAllowDrawFocusRect. When it is
            // turned on, the content area grows by FocusRectThin on every side, so a value of 1
            // makes it 2 pixels wider and 2 pixels taller.
            if (AllowDrawFocusRect)
                fContentRect.Inflate(FocusRectThin, FocusRectThin);
        }
    }


    [UserRepositoryItem("Register")]
    public class RepositoryItemMyCheckEdit : RepositoryItemCheckEdit
    {
        internal const string EditorName = "MyCheckEdit";

        public override BaseEditViewInfo CreateViewInfo()
        {
            return new MyCheckEditViewInfo(this);
        }

        static RepositoryItemMyCheckEdit()
        {
            Register();
        }

        public static void Register()
        {
            // The registration records the stock CheckEditViewInfo and CheckEditPainter types; the
            // customised view info comes from the CreateViewInfo override above.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                typeof(MyCheckEdit), typeof(RepositoryItemMyCheckEdit),
                typeof(CheckEditViewInfo), new CheckEditPainter(), true, null));
        }

        public override string EditorTypeName
        {
            get { return EditorName; }
        }

    }

    [System.ComponentModel.Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, " +
      "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class MyCheckEdit : CheckEdit
    {
        public MyCheckEdit()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                base.Padding = new Padding(0, 0, 0, 0);
            }
        }

        static MyCheckEdit()
        {
            RepositoryItemMyCheckEdit.Register();
        }


        [
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ]
        public new Padding Padding
        {
            // Reads always return zero padding, and writes ignore the given value and store zero,
            // so settings from code or the designer cannot change the layout. The property is also
            // hidden from the designer and not serialized.
            get
            {
                return new Padding(0, 0, 0, 0);
            }
            set
            {
                base.Padding = new Padding(0, 0, 0, 0);
            }
        }

        protected override Padding DefaultMargin
        {
            get
            {
                return MyTextEdit.DefMargin;
            }
        }


        protected override Padding DefaultPadding
        {
            get
            {
                return new Padding(0, 0, 0, 0);
            }
        }


        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
        }


        public override string EditorTypeName
        {
            get { return RepositoryItemMyCheckEdit.EditorName; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyCheckEdit Properties
        {
            // The as cast yields null if the underlying repository item is of another type.
            get { return base.Properties as RepositoryItemMyCheckEdit; }
        }

    }
}
