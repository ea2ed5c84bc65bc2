/*
 * Popup container editor with the shared single-line margin, the skin font and a fixed 30-pixel
 * height, plus optional border skin info like MyButtonEdit. Outside the designer, a non-empty
 * BorderSkinInfo makes the constructor rebuild the view info from Properties after the info is
 * stored. Its MinimumSize setter raises its own MinimumSizeChanged event, which hides the base
 * event, so handlers must be attached through this type.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomPopupContainer
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyPopupContainerEdit : PopupContainerEdit, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Read by the border painter through IMyBorderSkinInfoProvider; only the constructor sets
        /// it.
        /// </summary>
        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        protected override Padding DefaultMargin
        {
            get
            {
                return MyTextEdit.DefMargin;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Font = SkinHelper.DialogNormalControlFont;
            // AutoHeight is off so the 30-pixel height set next is kept.
            Properties.AllowFocused = false;
            Properties.AutoHeight = false;
            Height = 30;
        }

        static MyPopupContainerEdit()
        {
            // Registers the repository item before the first editor is created.
            RepositoryItemMyPopupContainerEdit.Register();
        }

        public MyPopupContainerEdit()
            : this(MyBorderSkinInfo.Default)
        {
        }

        public MyPopupContainerEdit(MyBorderSkinInfo skinInfo)
        {
            BorderSkinInfo = skinInfo;
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;
            if (!DesignModeHelper.IsDesignMode)
            {
                // Empty skin info leaves the base view info in place.
                if (!MyBorderSkinInfoExtensions.IsEmpty(BorderSkinInfo))
                {
                    // Replaces the base editor's _viewInfo with the one Properties creates, after
                    // BorderSkinInfo has been set.
                    ReflectionHelpers.SetField(this, "_viewInfo", Properties.CreateViewInfo());
                }
            }
        }

        public override string EditorTypeName
        {
            get
            {
                // Editor type name paired with this editor's repository item.
                return "MyPopupContainerEdit";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyPopupContainerEdit Properties
        {
            get
            {
                return base.Properties as RepositoryItemMyPopupContainerEdit;
            }
        }

        /// <summary>
        /// Hides the base event; only subscribers reached through MyPopupContainerEdit receive it.
        /// </summary>
        public new event EventHandler MinimumSizeChanged;

        public override System.Drawing.Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }

            set
            {
                base.MinimumSize = value;

                // Raised on every assignment, even when the size does not change.
                if (MinimumSizeChanged != null)
                {
                    MinimumSizeChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
