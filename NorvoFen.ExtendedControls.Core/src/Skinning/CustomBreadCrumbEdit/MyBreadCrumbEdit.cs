/*
 * A skinned breadcrumb editor. Its repository item, view info, popup forms, list boxes and key
 * handler are all custom subclasses, plugged in through factory overrides and a registered editor
 * name. Outside design mode, the border painter comes from MyBorderSkinInfo, the font and disabled
 * text color come from ProducerSkinManager, and the height is pinned to the skin's single-line
 * text box height. Pressing Enter reaches callers through the EnterKeyDown event, which
 * MyBreadCrumbEditHandler raises via NotifyEnterKeyDown.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbEdit : DevExpress.XtraEditors.BreadCrumbEdit, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Read by MyBreadCrumbEditViewInfo through IMyBorderSkinInfoProvider to decide whether the
        /// custom border painter is used.
        /// </summary>
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }
        [System.ComponentModel.DefaultValue(true)]
        public bool WantHoverBorder { get; set; }
        [System.ComponentModel.DefaultValue(true)]
        public bool WantFocusBorder { get; set; }
        [System.ComponentModel.DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        protected override System.Windows.Forms.Padding DefaultMargin
        {
            get { return MyTextEdit.DefMargin; }
        }

        /// <summary>
        /// Registers the editor name before any instance exists, so EditorTypeName resolves to the
        /// registered MyBreadCrumbEdit classes.
        /// </summary>
        static MyBreadCrumbEdit()
        {
            RepositoryItemMyBreadCrumbEdit.Register();
        }

        public MyBreadCrumbEdit()
            : this(MyBorderSkinInfo.Default)
        { }

        public MyBreadCrumbEdit(MyBorderSkinInfo skinInfo)
        {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;

            // The view info is rebuilt only after BorderSkinInfo is assigned. This lets the
            // MyBreadCrumbEditViewInfo created by Properties.CreateViewInfo see the skin info. It
            // is skipped in design mode or when the skin info is empty, because the view info
            // would then fall back to the base border painter anyway.
            if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
            {
                this.SetField("_viewInfo", Properties.CreateViewInfo());
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Skin values are applied after base creation so they overwrite the appearance the
                // base control set up.
                base.ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
                base.ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                base.ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
            }

            // AutoHeight is turned off so the editor does not size itself. The fixed height from
            // calcHeight takes over.
            Properties.AutoHeight = false;
            Properties.AllowFocused = false;

            if (!DesignModeHelper.IsDesignMode)
            {
                    Height = calcHeight();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get
            {
                return calcHeight();
            }
            set
            {
                base.Height = calcHeight();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                return new Size(10, calcHeight());
            }
            set
            {
                base.MinimumSize = new Size(10, calcHeight());
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                return new Size(16384, calcHeight());
            }
            set
            {
                base.MaximumSize = new Size(16384, calcHeight());
            }
        }

        /// <summary>
        /// The skin's single-line text box height, minus two pixels when BorderStyle is NoBorder.
        /// For example, a skin height of 24 gives 22 with no border and 24 otherwise.
        /// </summary>
        private int calcHeight()
        {
            return ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel -
                    (BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? 2 : 0);
        }

        /// <summary>
        /// Must match the name used in RepositoryItemMyBreadCrumbEdit.Register so the editor finds
        /// its repository item and painter.
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemMyBreadCrumbEdit.EditorName;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyBreadCrumbEdit Properties
        {
            // Returns null if the base properties are not a RepositoryItemMyBreadCrumbEdit. The
            // constructor and OnCreateControl both dereference it.
            get { return base.Properties as RepositoryItemMyBreadCrumbEdit; }
        }

        protected override DevExpress.XtraEditors.Popup.PopupBaseForm CreatePopupForm()
        {
            return new MyBreadCrumbPopupForm(this);
        }

        protected override DevExpress.XtraEditors.Popup.BreadCrumbNodePopupForm CreateBreadCrumbNodePopupFormInstance()
        {
            return new MyBreadCrumbNodePopupForm(this);
        }

        protected override DevExpress.XtraEditors.BreadCrumbEditHandler CreateHandler()
        {
            return new MyBreadCrumbEditHandler(this);
        }

        public event EventHandler EnterKeyDown;

        /// <summary>
        /// Called by MyBreadCrumbEditHandler after the base Enter handling. Nothing happens if
        /// there are no subscribers.
        /// </summary>
        public void NotifyEnterKeyDown()
        {
            EnterKeyDown?.Invoke(this, EventArgs.Empty);
        }
    }
}
