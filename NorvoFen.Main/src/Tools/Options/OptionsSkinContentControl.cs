/*
 * Options page for picking the application skin from the ProducerSkinType values.
 * InitiallyFillLists fills the combo, FillItemToControls selects the current skin and remembers
 * it, and FillControlsToItem switches the skin only if the selection differs, then flags the owner
 * form to ask for a restart. Initialize must have supplied the owner before a changed selection is
 * saved.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit;
using ExtendedManagedCueImageComboBoxEdit = NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit.ExtendedManagedCueImageComboBoxEdit;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.PaymentMethods;

namespace NorvoFen.Main.Tools.Options
{
    public partial class OptionsSkinContentControl :
        DevExpressXtraUserControlBase
    {
        private OptionsForm _owner;
        /// <summary>
        /// Skin shown when the page was filled; it is the baseline that FillControlsToItem compares
        /// the combo's nullable value against.
        /// </summary>
        private ProducerSkinType? _initialSkinType;

        #region Object life & Dispose

        public OptionsSkinContentControl()
        {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode)
                return;
        }

        public void Initialize(OptionsForm owner)
        {
            _owner = owner;
        }

        #endregion Object life & Dispose

        #region UI Update

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode ||
                MainHost.Instance.IsExiting ||
                !UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            skinComboBox.FillList<ProducerSkinType>();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            _initialSkinType = ProducerSkinManager.Instance.WhichSkin();
            skinComboBox.SetValue<ProducerSkinType>(_initialSkinType);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var oldValue = _initialSkinType;
            var newValue = skinComboBox.GetValue<ProducerSkinType>();

            // Lifted nullable comparison: equal values, or both null, skip the switch and the
            // restart prompt.
            if (oldValue != newValue)
            {
                // GetValueOrDefault turns an empty selection into the enum's default value.
                ProducerSkinManager.Instance.SwitchSkin(skinComboBox.GetValue<ProducerSkinType>().GetValueOrDefault(), false);
                // Set only when the skin actually changed; this dereferences _owner, so Initialize
                // must run first.
                _owner.NeedAskRestart = true;
            }
        }

        #endregion UI update

    }
}
