/*
 * A single-line text editor with its height locked to the skin manager's large-text height. Once
 * the control is created at runtime, it applies the large dialog font and the skin's text colors.
 * It supplies its own border skin names and Want* switches to the border painter through
 * IMyBorderSkinInfoProvider. Outside design mode, and when the border info has a normal name, the
 * constructor swaps in a view info built by its repository item. It also lets callers keep the
 * caret hidden across focus changes, and places the cue label at a fixed horizontal offset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using System.ComponentModel;
using System.Windows.Forms.Design;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyLargeTextEdit : ExtendedManagedCueTextEdit, IMyBorderSkinInfoProvider
    {
        private const int AddIndent = 5;
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }
        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }
        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        /// <summary>
        /// Set by DoHideCaret and cleared by DoShowCaret. While it is set, OnGotFocus hides the
        /// caret again each time the editor gains focus.
        /// </summary>
        private bool _wantHideCaret;

        public void DoHideCaret()
        {
            HideCaret();
            _wantHideCaret = true;
        }

        public void DoShowCaret()
        {
            ShowCaret();
            _wantHideCaret = false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if(_wantHideCaret)
                HideCaret();
        }

        /// <summary>
        /// Uses the default element names from MyBorderSkinInfo.Default.
        /// </summary>
        public MyLargeTextEdit() : this(MyBorderSkinInfo.Default) { }
        public MyLargeTextEdit(MyBorderSkinInfo skinInfo)
        {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            // Writes the result of Properties.CreateViewInfo() into the base field named
            // _viewInfo. This step is skipped in design mode, and also when the info has no normal
            // element name, in which case the base view info stays.
            if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
            {
                this.SetField("_viewInfo",Properties.CreateViewInfo());
            }
        }

        protected override Point CalculateCueLabelPosition(Point location)
        {
            var p = base.CalculateCueLabelPosition(location);
            // The base X is ignored. X becomes 3 + 2 * 4 = 11 plus AdditionalCueOffsetX (for
            // example 11 with offset 0, or 16 with offset 5), while the base Y is kept.
            return new Point(3 + 2 * 4 + AdditionalCueOffsetX, p.Y);
        }



        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The skin font, height and colors are applied only at runtime.
            if (DesignModeHelper.IsDesignMode) return;

            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogLargeControlFont;
            Properties.AutoHeight = false;
            // This goes through the Height property below, which ignores the assigned value and
            // uses the skin height.
            Height = ProducerSkinManager.Instance.Common.TextBoxLargeSingleLineHeightPixel;
            ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
            ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
        }

        /// <summary>
        /// The getter always reports the skin height, and the setter discards its argument. Any
        /// assignment therefore sets the base height to the skin height.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get { return ProducerSkinManager.Instance.Common.TextBoxLargeSingleLineHeightPixel; }
            set { base.Height = ProducerSkinManager.Instance.Common.TextBoxLargeSingleLineHeightPixel; }
        }


        /// <summary>
        /// The minimum width is 10 and the minimum height is the skin height. The setter discards
        /// its argument.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get { return new Size(10, ProducerSkinManager.Instance.Common.TextBoxLargeSingleLineHeightPixel); }
            set { base.MinimumSize = new Size(10, ProducerSkinManager.Instance.Common.TextBoxLargeSingleLineHeightPixel); }
        }

        /// <summary>
        /// The maximum width is 16 * 1024 = 16384 and the maximum height is the skin height.
        /// Together with MinimumSize, this fixes the height from both sides.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get { return new Size(16 * 1024, ProducerSkinManager.Instance.Common.TextBoxLargeSingleLineHeightPixel); }
            set { base.MaximumSize = new Size(16 * 1024, ProducerSkinManager.Instance.Common.TextBoxLargeSingleLineHeightPixel); }
        }

        /// <summary>
        /// Registers the editor with the registrar before the first instance is built.
        /// </summary>
        static MyLargeTextEdit()
        {
            RepositoryItemMyLargeTextEdit.Register();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Fills the view info bounds with the appearance back brush before the base paint
            // draws on top of it.
            var brush = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);
            var r = ViewInfo.Bounds;

            e.Graphics.FillRectangle(brush, r);
            base.OnPaint(e);
        }

        public override string EditorTypeName => RepositoryItemMyLargeTextEdit.EditorName;


        /// <summary>
        /// This is null whenever the base Properties is not a RepositoryItemMyLargeTextEdit.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyLargeTextEdit Properties => base.Properties as RepositoryItemMyLargeTextEdit;

    }
}
