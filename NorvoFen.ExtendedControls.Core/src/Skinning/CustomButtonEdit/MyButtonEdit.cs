/*
 * A DevExpress button editor with custom skinning, built from four cooperating types.
 * RepositoryItemMyButtonEdit registers the editor and, outside design mode, creates a
 * MyButtonEditViewInfo bound to the owning MyButtonEdit. That view info indents the text area,
 * installs a prefixed-skin button painter and an optional border painter, and reports every
 * button-state calculation back to the editor, which raises EditorButtonStateChanged. MyButtonEdit
 * pins its height to the skin's single-line text box height, applies skin font and colors when the
 * control is created, and paints a solid background before the base paint. In design mode each
 * override defers to the base DevExpress behavior.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit
{
    /// <summary>
    /// Button painter that looks up a skin element whose name is the base element's name prefixed
    /// with "ZetaEditors". It can also take the glyph fore color from the combo box painter's
    /// state-based colors.
    /// </summary>
    public class MyButtonEditSkinEditorButtonPainter : SkinEditorButtonPainter
    {
        /// <summary>
        /// When false, the base fore color is used; MyButtonEditViewInfo always passes true.
        /// </summary>
        private readonly bool _wantColor;

        public MyButtonEditSkinEditorButtonPainter(DevExpress.Skins.ISkinProvider provider, bool wantColor)
            : base(provider)
        {
            _wantColor = wantColor;
        }

        /// <override/>
        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            if (DesignModeHelper.IsDesignMode || !_wantColor)
            {
                return base.GetForeColor(e);
            }

            // Color depends only on the button's ObjectState, so the normal, hot and pressed looks
            // stay consistent with the combo box editor.
            return CustomComboBoxEdit.MyComboBoxSkinEditorButtonPainter.GetForeColor(e.State);
        }

        /// <override/>
        protected override DevExpress.Skins.SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetSkinElement(e, kind);
            }

            DevExpress.Skins.SkinElement skinElement = base.GetSkinElement(e, kind);
            // For example, a base element named "Button" is looked up as "ZetaEditors" + "Button"
            // in the editors skin of the same provider.
            string newSkinElementName = "ZetaEditors" + skinElement.ElementName;
            return DevExpress.Skins.EditorsSkins.GetSkin(Provider)[newSkinElementName];
        }
    }

    /// <summary>
    /// Provides data for the <see cref="MyButtonEdit.EditorButtonStateChanged"/> event.
    /// </summary>
    public sealed class EditorButtonStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Kept from the constructor but not exposed through any property.
        /// </summary>
        private readonly EditorButtonObjectInfoArgs _info;

        internal EditorButtonStateChangedEventArgs(EditorButtonObjectInfoArgs info, ObjectState beforeState, ObjectState afterState, int index)
        {
            BeforeState = beforeState;
            AfterState = afterState;
            ButtonIndex = index;
            _info = info;
        }

        public ObjectState BeforeState { get; }

        public ObjectState AfterState { get; }

        /// <summary>
        /// Index passed to CalcButtonState for the button whose state was recalculated.
        /// </summary>
        public int ButtonIndex { get; }
    }

    public class MyButtonEditViewInfo : ButtonEditViewInfo
    {
        /// <summary>
        /// Pixels by which the text box is shifted right; MyButtonEdit also uses it to place the
        /// cue label.
        /// </summary>
        internal const int MyTextSideIndent = 4;
        /// <summary>
        /// Null when built through the single-argument constructor, which makes
        /// GetDefaultSkinBorderPainter fall back to the base painter.
        /// </summary>
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyButtonEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public MyButtonEditViewInfo(RepositoryItem item)
            : base(item)
        {
            // nop
        }

        /// <summary>
        /// Records the button state before and after the base calculation and forwards both to the
        /// owning MyButtonEdit. The notification is sent on every call, even when the two states
        /// are equal, so handlers must compare BeforeState and AfterState themselves.
        /// </summary>
        protected override bool CalcButtonState(EditorButtonObjectInfoArgs info, int index)
        {
            var oldState = info.State;

            bool retval = base.CalcButtonState(info, index);

            var newState = info.State;

            if (OwnerEdit is MyButtonEdit edit)
            {
                edit.NotifyAboutButtonStateChange(new EditorButtonStateChangedEventArgs(info, oldState, newState, index));
            }

            return retval;
        }

        protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect)
        {
            // Moves the left edge right and shrinks the width by the same amount, so the right
            // edge stays put. For example, X=10 and Width=100 become X=14 and Width=96.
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

            return new MyButtonEditSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel, true);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(DevExpress.Skins.ISkinProvider provider)
        {
            // The base border painter is used in design mode, when no provider was given, or when
            // its skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }

            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemMyButtonEdit : RepositoryItemButtonEdit
    {
        internal const string EditorName = "MyButtonEdit";

        static RepositoryItemMyButtonEdit()
        {
            // Runs Register before the type is first used; MyButtonEdit's static constructor calls
            // Register as well.
            Register();
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }

            // The explicit cast lets a null OwnerEdit through as null, which the view info treats
            // as having no border skin info. A non-null owner that does not implement
            // IMyBorderSkinInfoProvider throws InvalidCastException.
            return new MyButtonEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }

        protected override void OnButtons_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            base.OnButtons_CollectionChanged(sender, e);

            if (!DesignModeHelper.IsDesignMode)
            {
                foreach (EditorButton button in Buttons)
                {
                }
            }
        }

        public override string EditorTypeName => EditorName;

        public RepositoryItemMyButtonEdit()
        {
            // nop
        }

        public static void Register()
        {
            // Adds the editor to DevExpress's default registry under EditorName, pairing
            // MyButtonEdit with this repository item and a plain ButtonEditPainter.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                                                                           typeof(MyButtonEdit),
                                                                           typeof(RepositoryItemMyButtonEdit),
                                                                           typeof(ButtonEditViewInfo),
                                                                           new ButtonEditPainter(), true, null));
        }
    }

    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyButtonEdit : ExtendedManagedCueButtonEdit, ISupportInitialize, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Extra pixels added both to the reserved button width and to the cue label's X position.
        /// </summary>
        private const int AddIndent = 5;

        public event EventHandler<EditorButtonStateChangedEventArgs> EditorButtonStateChanged;

        public MyBorderSkinInfo BorderSkinInfo { get; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        /// <summary>
        /// Remembers a DoHideCaret request so that OnGotFocus can hide the caret again after the
        /// base focus handling. DoShowCaret clears it.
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

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);

            if (_wantHideCaret)
            {
                base.HideCaret();
            }
        }

        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        /// <override/>
        protected override Point CalculateCueLabelPosition(System.Drawing.Point location)
        {
            Point p = base.CalculateCueLabelPosition(location);

            // Only Y is taken from the base calculation. X is fixed at 4 + 5 +
            // AdditionalCueOffsetX, so with an offset of 0 the cue starts at 9.
            return new Point(MyButtonEditViewInfo.MyTextSideIndent + AddIndent + AdditionalCueOffsetX, p.Y);
        }

        protected override int ButtonsWidths => base.ButtonsWidths + AddIndent;

        public MyButtonEdit()
            : this(MyBorderSkinInfo.Default)
        {
            // nop
        }

        public MyButtonEdit(MyBorderSkinInfo skinInfo)
        {
            WantHoverBorder = true;
            WantFocusBorder = true;
            WantDisabledBorder = true;

            BorderSkinInfo = skinInfo;

            // The view info is recreated with the repository item's override only when not in
            // design mode and the skin info is not empty; otherwise the base view info stays.
            if (DesignModeHelper.IsDesignMode == false && BorderSkinInfo.IsEmpty() == false)
            {
                // Hack because CreateViewInfo is virtual and called from within the ctor.
                ReflectionHelpers.SetField(this, "_viewInfo", this.Properties.CreateViewInfo());
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The appearance is applied here rather than in the constructor, and it reads the skin
            // manager's current skin at creation time.
            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;

            // AutoHeight is turned off before Height is assigned, so the editor keeps the
            // skin-defined height instead of sizing itself.
            Properties.AutoHeight = false;
            Properties.AllowGlyphSkinning = DefaultBoolean.False;

            Height = calcHeight();
            ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get => calcHeight();
            // The assigned value is ignored; base.Height always gets calcHeight.
            set => base.Height = calcHeight();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // Height is pinned to calcHeight. Only the minimum width is free, fixed at 10, and the
            // setter ignores its argument.
            get => new Size(10, calcHeight());
            set => base.MinimumSize = new Size(10, calcHeight());
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // The maximum width is fixed at 16384 and the height is pinned the same way; the
            // assigned value is ignored.
            get => new Size(16384, calcHeight());
            set => base.MaximumSize = new Size(16384, calcHeight());
        }

        private int calcHeight()
        {
            // Two pixels are subtracted without a border. For example, a skin height of 24 gives
            // 22 with BorderStyles.NoBorder and 24 otherwise.
            return ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel - (BorderStyle == BorderStyles.NoBorder ? 2 : 0);
        }

        //~ when form with this control is printing 
        //~ the BackColor is solid now, not transparent

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                base.OnPaint(e);
            }
            else
            {
                // The whole ViewInfo.Bounds is filled with the appearance's back brush before the
                // base paint draws over it.
                Brush backBrush = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);

                Rectangle r = ViewInfo.Bounds;
                e.Graphics.FillRectangle(backBrush, r);

                base.OnPaint(e);
            }
        }

        static MyButtonEdit()
        {
            RepositoryItemMyButtonEdit.Register();
        }

        public override string EditorTypeName => RepositoryItemMyButtonEdit.EditorName;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyButtonEdit Properties => base.Properties as RepositoryItemMyButtonEdit;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Called by MyButtonEditViewInfo.CalcButtonState; it does nothing when there are no
        /// subscribers.
        /// </summary>
        public void NotifyAboutButtonStateChange(EditorButtonStateChangedEventArgs args)
        {
            EditorButtonStateChanged?.Invoke(this, args);
        }
    }
}
