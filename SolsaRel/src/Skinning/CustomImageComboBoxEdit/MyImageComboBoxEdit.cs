/*
 * The image combo box editor for dialogs. The static constructor registers its repository item.
 * The constructor stores the border skin and, outside design mode, rebuilds the view info so the
 * skin takes effect. At creation the font, disabled colour and focus rule are applied. Outside
 * design mode the editor fills its background before base painting and uses the custom popup form.
 * DisplayMember chooses which item property MyImageComboBoxItemCollection shows as the caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    [Designer(typeof (MySingleLineInputCustomerDesigner))]
    public class MyImageComboBoxEdit : ExtendedManagedCueImageComboBoxEdit, IMyBorderSkinInfoProvider
    {
        private const int AddIndent = 5;

        /// <summary>
        /// Assigned only in the constructor and read by the view info through
        /// IMyBorderSkinInfoProvider.
        /// </summary>
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        /// <summary>
        /// DefaultValue affects only designer serialization, so the constructor also sets all three
        /// flags to true to match.
        /// </summary>
        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        protected override Padding DefaultMargin
        {
            get { return MyTextEdit.DefMargin; }
        }



        /// <summary>
        /// X ignores the base result and is fixed at 9 plus AdditionalCueOffsetX, while Y is the
        /// base Y plus 2. A base point of (3, 5) with offset 0 gives (9, 7).
        /// </summary>
        protected override Point CalculateCueLabelPosition(Point location)
        {
            Point location1 = base.CalculateCueLabelPosition(location);
            return new Point(9 + AdditionalCueOffsetX, location1.Y + 2);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
            ViewInfo.AppearanceDisabled.ForeColor = SkinHelper.DisabledTextColor;
            // The disabled ForeColor takes effect only while UseForeColor is set.
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
            Properties.AllowFocused = false;
        }

        private int calcHeight()
        {
            return 30 - (BorderStyle == BorderStyles.NoBorder ? 2 : 0);
        }

        /// <summary>
        /// Registration runs once, before the first instance or static member of this class is
        /// used.
        /// </summary>
        static MyImageComboBoxEdit()
        {
            RepositoryItemMyImageComboBoxEdit.Register();
        }

        public MyImageComboBoxEdit()
            : this(MyBorderSkinInfo.Default)
        {
        }

        public MyImageComboBoxEdit(MyBorderSkinInfo skinInfo) 
        {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            // The base constructor runs before this body, while BorderSkinInfo was still unset. A
            // new view info is therefore built here and written to the private "_viewInfo" field
            // by reflection. With an empty skin the base view info is kept.
            if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
            {
                var tmpViewInfo = Properties.CreateViewInfo();
                ReflectionHelpers.SetField(this, "_viewInfo", tmpViewInfo);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                base.OnPaint(e);
                return;
            }

            // The view info bounds are filled with the appearance's back brush before base
            // painting, so the base draws over a solid background.
            var ba = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);
            var bounds = ViewInfo.Bounds;

            e.Graphics.FillRectangle(ba, bounds);
            base.OnPaint(e);
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return DesignModeHelper.IsDesignMode
                ? base.CreatePopupForm()
                : new MyImageComboBoxPopupListBoxForm(this);
        }

        public override string EditorTypeName
        {
            get { return "MyImageComboBoxEdit"; }
        }

        /// <summary>
        /// The new Properties is typed to the custom repository item. The as-cast gives null if the
        /// base holds an item of another type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyImageComboBoxEdit Properties
        {
            get { return base.Properties as RepositoryItemMyImageComboBoxEdit; }
        }

        /// <summary>
        /// Names the item property used as the caption. Null or empty falls back to the base
        /// description.
        /// </summary>
        public string DisplayMember { get; set; }
    }
}
