/*
 * Customises a popup container editor and its popup hosts. RepositoryItemMyPopupContainerEdit
 * creates MyPopupContainerEditViewInfo with its owner editor as the border skin info provider.
 * That view info indents the text, uses the combo box skin button painter and, when the provider
 * supplies non-empty border skin info, draws the border with MySkinTextBorderPainter.
 * MyPopupContainerControl and MyPopupControlContainer apply the dialog font once created, and the
 * latter paints itself with the ZetaPopupControlContainerGroupPanel skin element.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using SolsaRel.General;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomPanel.PanelWithBorder;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.SkinningAware;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;

namespace SolsaRel.Skinning.CustomPopupContainer
{
    public class MyPopupContainerEditViewInfo : PopupContainerEditViewInfo
    {
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        internal const int MyTextSideIndent = 4;

        public MyPopupContainerEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }


        /// <summary>
        /// A view info built this way has no skin info provider, so it always uses the stock skin
        /// border painter.
        /// </summary>
        public MyPopupContainerEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect)
        {
            // The text box starts MyTextSideIndent pixels further right and loses the same width,
            // so its right edge stays put: content at X 10 with width 100 becomes X 14 with width
            // 96, still ending at 110.
            content.Location = new Point(content.Location.X + MyTextSideIndent, content.Location.Y);
            content.Width -= MyTextSideIndent;
            return base.CalcMaskBoxRect(content, ref rect);
        }

        protected override EditorButtonPainter CreateButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateButtonPainter();
            }
            return new MyComboBoxSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(DevExpress.Skins.ISkinProvider provider)
        {
            // Falls back to the stock border in design mode, when there is no provider, or when
            // the provider's border skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }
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
            {
                return base.CreateViewInfo();
            }
            // The owner editor is cast to IMyBorderSkinInfoProvider, so it must implement that
            // interface; a null owner passes through the cast and leads to the stock border.
            return new MyPopupContainerEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }

        static RepositoryItemMyPopupContainerEdit()
        {
            Register();
        }

        public static void Register()
        {
            // Registration records the stock PopupContainerEditViewInfo and ButtonEditPainter
            // types; the customised view info comes from CreateViewInfo.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                typeof(MyPopupContainerEdit), typeof(RepositoryItemMyPopupContainerEdit),
                typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true, null));
        }

        public override string EditorTypeName
        {
            get { return EditorName; }
        }

    }

    public class MyPopupContainerControl : PopupContainerControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Font = SkinHelper.DialogNormalControlFont;
        }
    }

    public class MyPopupControlContainer : PopupControlContainer
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Font = SkinHelper.DialogNormalControlFont;
        }

        public PopupContainerBarControl GetSubControl()
        {
            // Exposes the protected SubControl to callers outside the class hierarchy.
            return SubControl;
        }

        protected override GroupObjectInfoArgs CreateViewInfo()
        {
            return base.CreateViewInfo();
        }


        protected override ObjectPainter CreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreatePainter();
            }
            return new MyControlSkinPainter(this, LookAndFeel, "ZetaPopupControlContainerGroupPanel");
        }
    }

}
