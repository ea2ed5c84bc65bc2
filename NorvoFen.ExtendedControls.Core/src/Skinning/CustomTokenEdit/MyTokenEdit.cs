/*
 * A skinned token input box that can draw its own border. MyTokenEdit holds a border-skin
 * description and exposes it to its view info through IMyBorderSkinInfoProvider.
 * RepositoryItemMyTokenEdit registers the editor name, and outside design mode it creates
 * MyTokenEditViewInfo with the owning edit as the provider. That view info picks the custom border
 * painter only when the provider's skin info is not empty. It also sets the minimum height from
 * the skin's single-line height, once per visible row. MyTokenEdit sets the font, the disabled
 * text colour and its height when its control is created.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTokenEdit
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyTokenEdit : TokenEdit, IMyBorderSkinInfoProvider
    {
        static MyTokenEdit()
        {
            // Touching the repository item type runs its static constructor, which registers the
            // editor before any instance is built.
            RepositoryItemMyTokenEdit.Register();
        }

        public MyTokenEdit() : this(MyBorderSkinInfo.Default)
        {
        }

        public MyTokenEdit(MyBorderSkinInfo skinInfo)
        {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            // Runs only outside the designer and only when a border skin is given. The view info
            // held in the base editor's private field is replaced by a new one from Properties,
            // created now that BorderSkinInfo has been set.
            if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
            {
                ReflectionHelpers.SetField<BaseEditViewInfo>(this, "_viewInfo", Properties.CreateViewInfo());
            }
        }

        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        public override string EditorTypeName => RepositoryItemMyTokenEdit.EditorName;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyTokenEdit Properties => base.Properties as RepositoryItemMyTokenEdit;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
            // The disabled colour takes effect only because UseForeColor is switched on.
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
            // The height is fixed to the skin's single-line height each time the control is
            // created, which overrides any height set earlier.
            Height = ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;
        }
    }

    public class MyTokenEditViewInfo : TokenEditViewInfo
    {
        readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyTokenEditViewInfo(RepositoryItemMyTokenEdit repositoryItemMyTokenEdit, IMyBorderSkinInfoProvider skinInfoProvider)
            : base(repositoryItemMyTokenEdit)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // The stock border painter is used in the designer, when there is no provider, or when
            // the provider's skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }

            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }

        protected override int ItemContentMargin => base.ItemContentMargin;

        protected override int MinimumTokenToBorderDistanceToAddBottomRow => base.MinimumTokenToBorderDistanceToAddBottomRow;

        protected override bool AllowScrolling()
        {
            return base.AllowScrolling();
        }

        protected override int CalcMinHeightCore(Graphics g)
        {
            // For example, 3 visible rows with a single-line height of 24 give a minimum height of
            // 72.
            return VisibleRowCount * ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;
        }

        /// <summary>
        /// Adds 2 pixels to the stock margin around the content area.
        /// </summary>
        protected override int ContentRectMargin => base.ContentRectMargin + 2;
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemMyTokenEdit : RepositoryItemTokenEdit
    {
        internal const string EditorName = "MyTokenEdit";

        static RepositoryItemMyTokenEdit()
        {
            Register();
        }

        public static void Register()
        {
            // The view info type registered here is the stock TokenEditViewInfo. The skinned view
            // info comes from the CreateViewInfo override instead.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyTokenEdit),
                typeof(RepositoryItemMyTokenEdit), typeof(TokenEditViewInfo), new TokenEditPainter(), true, null,
                typeof(TokenEditAccessible)));
        }

        public override string EditorTypeName => EditorName;

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }

            // OwnerEdit must implement IMyBorderSkinInfoProvider, or the cast throws. If there is
            // no owner, the cast gives null and the stock border painter is used.
            return new MyTokenEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }
    }
}
