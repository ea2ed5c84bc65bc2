/*
 * Custom date editor: the repository item creates a view info that insets the text area and,
 * outside design mode, swaps in custom button and border painters. Its mask properties route mask
 * creation to the custom date-time manager. The border skin comes from the owning editor, which
 * CreateViewInfo casts to IMyBorderSkinInfoProvider, and registration runs once from the static
 * constructor.
 */
using DevExpress.Data.Mask.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit
{
    public class MyDateEditViewInfo : DateEditViewInfo
    {
        /// <summary>
        /// Null when built with the single-argument constructor, which makes
        /// GetDefaultSkinBorderPainter use the base painter.
        /// </summary>
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;
        internal const int MyTextSideIndent = 4;
        internal const int MyTextSideIndentTop = 3;

        public MyDateEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public MyDateEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        protected override void CalcContentRect(System.Drawing.Rectangle bounds)
        {
            // Shifts the area right by 4 and down by 3, then trims width by 3 and height by 2:
            // bounds (0,0,100,20) become (4,3,97,18) before the base computes the content rect.
            bounds.Location = new System.Drawing.Point(bounds.Location.X + MyTextSideIndent, bounds.Location.Y + MyTextSideIndentTop);
            bounds.Width -= (MyTextSideIndent - 1);
            bounds.Height -= (MyTextSideIndentTop - 1);
            base.CalcContentRect(bounds);
        }

        protected override EditorButtonPainter CreateButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateButtonPainter();
            }

            return new CustomButtonEdit.MyButtonEditSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel, false);
        }

        protected override DevExpress.Utils.Drawing.BorderPainter GetDefaultSkinBorderPainter(DevExpress.Skins.ISkinProvider provider)
        {
            // Uses the base border painter in design mode, when there is no provider, or when the
            // provider's border skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider is null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
                return base.GetDefaultSkinBorderPainter(provider);
            return  new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemMyDateEdit : RepositoryItemDateEdit
    {
        internal const string EditorName = "MyDateEdit";

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }

            // A non-null OwnerEdit that does not implement IMyBorderSkinInfoProvider makes this
            // cast throw; a null OwnerEdit gives a null provider and so the base border painter.
            return new MyDateEditViewInfo(this, (IMyBorderSkinInfoProvider)this.OwnerEdit);
        }

        static RepositoryItemMyDateEdit()
        {
            Register();
        }

        /// <summary>
        /// Registers the editor under EditorName with DateEditViewInfo as its view info type;
        /// instances still get MyDateEditViewInfo from CreateViewInfo.
        /// </summary>
        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyDateEdit),
                typeof(RepositoryItemMyDateEdit), typeof(DateEditViewInfo), new ButtonEditPainter(), true, null));
        }

        public override string EditorTypeName => EditorName;

        /// <summary>
        /// Makes mask managers come from MyMaskProperties, so DateTime masks get
        /// MyDateTimeMaskManager.
        /// </summary>
        protected override MaskProperties CreateMaskProperties()
        {
            return new MyMaskProperties();
        }
    }
}
