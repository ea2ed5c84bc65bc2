/*
 * Builds a themed drop-down editor whose text is inset from the border and whose button and border
 * are drawn by the application's painters. MyPopupContainerEdit carries a MyBorderSkinInfo and
 * acts as the skin provider. Its repository item hands the owning editor to
 * MyPopupContainerEditViewInfo, which uses MySkinTextBorderPainter only when that provider has
 * non-empty skin info. The editor's constructor rebuilds its view info once the skin info is
 * assigned. The popup container classes apply the dialog font, and MyPopupControlContainer paints
 * its panel with a named skin element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer
{
    public class MyPopupContainerEditViewInfo : PopupContainerEditViewInfo
    {
        /// <summary>
        /// Глобальная зазор от границы редактора до отображаемого содержимого
        /// </summary>
        internal const int MyTextSideIndent = 4;

        /// <summary>
        /// Null when the single-argument constructor is used, in which case the border painter
        /// falls back to the stock one.
        /// </summary>
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyPopupContainerEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public MyPopupContainerEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect)
        {
            // Shifts the text area right by MyTextSideIndent and narrows it by the same amount, so
            // the right edge is unchanged: X = 2, width 100 becomes X = 6, width 96, before the
            // base computes the text box from it.
            content.Location = new Point(content.Location.X + MyTextSideIndent, content.Location.Y);
            content.Width -= MyTextSideIndent;

            return base.CalcMaskBoxRect(content, ref rect);
        }

        protected override EditorButtonPainter CreateButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateButtonPainter();
            return new MyComboBoxSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // The custom border painter is used only outside design mode, with a provider present
            // and non-empty skin info; every other case draws the default skin border.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
                return base.GetDefaultSkinBorderPainter(provider);
            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemMyPopupContainerEdit : RepositoryItemPopupContainerEdit
    {
        internal const string EditorName = "MyPopupContainerEdit";

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();

            // OwnerEdit must implement IMyBorderSkinInfoProvider or the cast throws; a null owner
            // gives a null provider, which the view info treats as having no custom border.
            var myEdit = (IMyBorderSkinInfoProvider)OwnerEdit;
            var res = new MyPopupContainerEditViewInfo(this, myEdit);

            return res;
        }

        static RepositoryItemMyPopupContainerEdit()
        {
            Register();
        }

        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                typeof(MyPopupContainerEdit), typeof(RepositoryItemMyPopupContainerEdit),
                typeof(PopupContainerEditViewInfo),
                new ButtonEditPainter(), true));
        }

        public override string EditorTypeName
        {
            get { return EditorName; }
        }
    }

    internal class MyControlSkinPainter : SkinGroupObjectPainter
    {
        public MyControlSkinPainter(IPanelControlOwner owner, ISkinProvider provider, string groupPanelSkinElementName)
            : base(owner, provider, groupPanelSkinElementName)
        {
        }

        public MyControlSkinPainter(IPanelControlOwner owner, ISkinProvider provider)
            : base(owner, provider)
        {
        }
    }

    public class MyPopupContainerControl : PopupContainerControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }
    }

    public class MyPopupControlContainer : PopupControlContainer
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        /// <summary>
        /// Exposes the protected SubControl; because it is declared new, this version is reached
        /// only through a MyPopupControlContainer reference.
        /// </summary>
        public new PopupContainerBarControl GetSubControl()
        {
            return SubControl;
        }

        protected override GroupObjectInfoArgs CreateViewInfo()
        {
            return base.CreateViewInfo();
        }

        protected override ObjectPainter CreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreatePainter();
            // Outside design mode the panel is painted with the skin element named by the third
            // argument.
            return new MyControlSkinPainter(this, LookAndFeel, "ZetaPopupControlContainerGroupPanel");
        }
    }

    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyPopupContainerEdit : PopupContainerEdit, IMyBorderSkinInfoProvider
    {
        public MyPopupContainerEdit()
            : this(MyBorderSkinInfo.Default)
        {
        }

        public MyPopupContainerEdit(MyBorderSkinInfo skinInfo)
        {
            BorderSkinInfo = skinInfo;

            // All three border states start on, matching the DefaultValue attributes on the
            // properties below.
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            // BorderSkinInfo must be set first, since Properties.CreateViewInfo reads it through
            // the owning editor; the new view info is then stored in the _viewInfo field, and with
            // empty skin info the existing one is kept.
            if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
            {
                this.SetField<BaseEditViewInfo>("_viewInfo", Properties.CreateViewInfo());
            }
        }

        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }


        protected override Padding DefaultMargin
        { get { return CustomTextEdit.Normal.MyTextEdit.DefMargin; } }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ViewInfo.Appearance.Font = SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;

            Properties.AllowFocused = false;
            // AutoHeight is turned off so the editor keeps the fixed single-line height from the
            // skin manager instead of one derived from the font.
            Properties.AutoHeight = false;
            Height = SkinningConfiguration.ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;
        }

        static MyPopupContainerEdit()
        {
            RepositoryItemMyPopupContainerEdit.Register();
        }

        public override string EditorTypeName
        {
            get { return RepositoryItemMyPopupContainerEdit.EditorName; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyPopupContainerEdit Properties { get { return base.Properties as RepositoryItemMyPopupContainerEdit; } }

        public event EventHandler MinimumSizeChanged;

        /// <summary>
        /// Hides rather than overrides the base property, so MinimumSizeChanged fires only when the
        /// size is set through a MyPopupContainerEdit reference; setting it through a Control
        /// reference raises no event.
        /// </summary>
        public new Size MinimumSize
        {
            get { return base.MinimumSize; }
            set
            {
                // The size is stored before the event is raised, so handlers read the new value.
                base.MinimumSize = value;
                if (MinimumSizeChanged != null)
                    MinimumSizeChanged(this, EventArgs.Empty);
            }
        }
    }
}
