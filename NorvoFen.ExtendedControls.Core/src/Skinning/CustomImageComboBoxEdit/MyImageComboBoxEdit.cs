/*
 * Styled image dropdown control that applies skin fonts and colours, paints its own background and
 * opens a custom popup list. The static constructor registers its repository item type. The
 * instance constructor stores the border skin info and, when that info is not empty, replaces the
 * base view info with one built by the repository item, which reads the border skin info back
 * through IMyBorderSkinInfoProvider. The item collection reads DisplayMember when it builds item
 * texts.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;


// https://github.com/DevExpress/DevExpress.WindowsForms.Editors.CustomRepositoryItems/tree/master/CS
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyImageComboBoxEdit : ExtendedManagedCueImageComboBoxEdit, IMyBorderSkinInfoProvider
    {
        private const int AddIndent = 5;

        /// <summary>
        /// Assigned once in the constructor before the view info is rebuilt; the view info and its
        /// border painter read it through the interface.
        /// </summary>
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        /// <summary>
        /// The constructor sets all three flags to true, matching DefaultValue, so the designer
        /// serializes them only when they are turned off.
        /// </summary>
        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }
        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }
        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }



        protected override Padding DefaultMargin => MyTextEdit.DefMargin;


        /// <summary>
        /// The base X is dropped. X is the text indent 4, plus 5, plus AdditionalCueOffsetX, so
        /// with an offset of 0 the cue sits at X 9. Y is the base Y moved down by 2.
        /// </summary>
        protected override Point CalculateCueLabelPosition(Point location)
        {
            var defaultCueLocation = base.CalculateCueLabelPosition(location);
            return new Point(MyImageComboBoxEditViewInfo.MyTextSideIndent + 5 + AdditionalCueOffsetX,
                defaultCueLocation.Y + 2);
        }

        /// <summary>
        /// Runs after the base has created the control, so the skin font and disabled text colour
        /// set on the view info replace what the base set up.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common
                .DialogNormalControlFont;

            ViewInfo.AppearanceDisabled.ForeColor =
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;

            Properties.AllowFocused = false;
        }

        private int calcHeight()
        {
            return ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel - (BorderStyle == BorderStyles.NoBorder ? 2 : 0);
        }

        /// <summary>
        /// Registers the editor before the first instance is built, so the repository item type and
        /// view info are known under EditorName.
        /// </summary>
        static MyImageComboBoxEdit()
        {
            RepositoryItemMyImageComboBoxEdit.Register();
        }


        public MyImageComboBoxEdit() : this(MyBorderSkinInfo.Default)
        {
        }
        public MyImageComboBoxEdit(MyBorderSkinInfo skinInfo)
        {
            // Must be assigned before the view info is rebuilt below, because the rebuilt view
            // info reads it through OwnerEdit.
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            // Yes, this seems hacky. But no, DevExpress doesn't really give options here.
            // First, you need the right fields / properties, which are internal non-virtual in the inherit tree.
            if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
                this.SetField("_viewInfo", Properties.CreateViewInfo());
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            // Design mode keeps the stock painting.
            if (DesignModeHelper.IsDesignMode)
            {
                base.OnPaint(e);
                return;
            }

            // We need to do this within the painting event precisely, otherwise the DevEx toolkit would override it.
            var brush = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);
            // The whole view info bounds are filled with the appearance back brush before the base
            // paints on top.
            var totalRect = ViewInfo.Bounds;
            e.Graphics.FillRectangle(brush, totalRect);

            base.OnPaint(e);
        }



        protected override PopupBaseForm CreatePopupForm()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreatePopupForm();

            // The custom form brings the taller list rows and the skinned item painter.
            return new MyImageComboBoxPopupListBoxForm(this);
        }

        /// <summary>
        /// Must equal the name used in Register so that editor lookups match this class.
        /// </summary>
        public override string EditorTypeName => RepositoryItemMyImageComboBoxEdit.EditorName;

        /// <summary>
        /// Null when base.Properties is not the custom repository item, because of the as cast.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyImageComboBoxEdit Properties => base.Properties as RepositoryItemMyImageComboBoxEdit;

        /// <summary>
        /// The items from the ItemsCollection are described as strings. For strings directly, or when ImageComboBoxItems the Values.
        /// This member allows to customize that - which property of the item describes the object?
        /// </summary>
        public string DisplayMember { get; set; }
    }
}
