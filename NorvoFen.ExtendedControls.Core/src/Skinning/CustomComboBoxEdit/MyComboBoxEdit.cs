/*
 * A skinned drop-down list editor whose height is locked to the skin's single-line text-box height
 * and which draws with the skin's dialog font and disabled text colour. Outside design mode it
 * fills its own background before the base paint, builds its view info from the bordered
 * repository item, and opens a custom list popup. The Height, MinimumSize and MaximumSize
 * overrides all derive their height from calcHeight, so the control can only be resized
 * horizontally. In design mode every override falls back to the plain DevExpress behaviour.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckedComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit {
    // fixed size
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyComboBoxEdit : ExtendedManagedCueComboBoxEdit, IMyBorderSkinInfoProvider {
        private const int AddIndent = 5;

        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        protected override Padding DefaultMargin {
            get { return MyTextEdit.DefMargin; }
        }

        /// <summary>
        /// Only the vertical position is taken from the base: X is always fixed at 9 plus
        /// AdditionalCueOffsetX, and Y is shifted down by 2. For example, a base result of (3, 4)
        /// with an offset of 0 gives (9, 6).
        /// </summary>
        protected override Point CalculateCueLabelPosition(Point location) {
            Point loc = base.CalculateCueLabelPosition(location);

            return new Point(9 + AdditionalCueOffsetX, loc.Y + 2);
        }

        /// <summary>
        /// AutoHeight is turned off so the font can't drive the height, and the height is then
        /// forced to the skin value.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();

            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
            Properties.AutoHeight = false;
            Properties.AllowFocused = false;

            Height = calcHeight();
        }

        /// <summary>
        /// The setter ignores the assigned value and always stores calcHeight(), so designers and
        /// layout code can't change the height.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height {
            get { return calcHeight(); }
            set { base.Height = calcHeight(); }
        }

        /// <summary>
        /// The width range runs from 10 to 0x4000 (16384) pixels, and the height is pinned to
        /// calcHeight() at both ends, whatever value is assigned.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize {
            get { return new Size(10, calcHeight()); }
            set { base.MinimumSize = new Size(10, calcHeight()); }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize {
            get { return new Size(0x4000, calcHeight()); }
            set { base.MaximumSize = new Size(0x4000, calcHeight()); }
        }

        /// <summary>
        /// The height is the skin's single-line text-box height, reduced by 2 when there is no
        /// border; a skin height of 24 gives 22 for NoBorder and 24 otherwise.
        /// </summary>
        private int calcHeight() {
            return ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel - ((BorderStyle == BorderStyles.NoBorder) ? 2 : 0);
        }

        /// <summary>
        /// The view-info bounds are filled with the current back brush first so the base paint
        /// draws on top of a solid background. The design-mode branch skips this fill.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            if (DesignModeHelper.IsDesignMode) {
                base.OnPaint(e);

                return;
            }

            Brush backBrush = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);

            Rectangle bounds = ViewInfo.Bounds;
            e.Graphics.FillRectangle(backBrush, bounds);

            base.OnPaint(e);
        }

        /// <summary>
        /// Registering the repository item in the static constructor means it is registered before
        /// the first instance is constructed.
        /// </summary>
        static MyComboBoxEdit() {
            RepositoryItemMyComboBoxEdit.Register();
        }

        public MyComboBoxEdit() : this(MyBorderSkinInfo.Default) {
        }

        /// <summary>
        /// BorderSkinInfo is assigned before the view info is rebuilt, so the rebuilt view info
        /// sees the skin info passed in. When that skin info is empty, the view info created by the
        /// base stays in place.
        /// </summary>
        public MyComboBoxEdit(MyBorderSkinInfo skinInfo) {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            if (DesignModeHelper.IsDesignMode) {
                // DevExpress auto supports regular comboboxes, let them do whatever they wants
                return;
            }

            if (!this.BorderSkinInfo.IsEmpty()) {
                ReflectionHelpers.SetField<BaseEditViewInfo>(this, "_viewInfo", Properties.CreateViewInfo());
            }
        }

        protected override PopupBaseForm CreatePopupForm() {
            if (DesignModeHelper.IsDesignMode) {
                return base.CreatePopupForm();
            }

            return new MyComboBoxPopupListBoxForm(this);
        }

        /// <summary>
        /// This name is what DevExpress uses to match this editor with its registered repository
        /// item.
        /// </summary>
        public override string EditorTypeName {
            get { return "MyComboBoxEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyComboBoxEdit Properties {
            get { return base.Properties as RepositoryItemMyComboBoxEdit; }
        }

        public string DisplayMember { get; set; }
    }
}
