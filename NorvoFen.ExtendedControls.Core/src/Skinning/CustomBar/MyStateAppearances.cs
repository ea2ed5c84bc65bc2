/*
 * Bar state appearances that, for any checked state, return a clone of the base appearance with
 * the skin's checked text color forced on.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public class MyStateAppearances
        : StateAppearances
    {
        public MyStateAppearances(IAppearanceOwner owner)
            : base(owner)
        {
        }

        public override AppearanceObject GetAppearance(BarLinkState state)
        {
            AppearanceObject res = base.GetAppearance(state);

            var isChecked = state.HasFlag(BarLinkState.Checked);
            if (isChecked)
            {
                // Cloning means the checked color lands only on the returned copy, not on the
                // object the base handed back.
                res = (AppearanceObject)res.Clone();
                res.ForeColor = ProducerSkinManager.Instance.CurrentSkin.BarAppearanceInfos.BarContentCheckedTextColor;
                res.Options.UseForeColor = true;
            }

            return res;
        }
    }
}
