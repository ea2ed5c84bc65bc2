/*
 * State appearances that recolor checked items. GetAppearance takes the base appearance for the
 * state and, when the Checked flag is present (even combined with other flags), returns a clone
 * with the skin's checked text color enabled.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;

namespace SolsaRel.Skinning.CustomBar
{
    public class MyStateAppearances : StateAppearances
    {
        public MyStateAppearances(IAppearanceOwner owner)
            : base(owner)
        {
        }

        public override AppearanceObject GetAppearance(BarLinkState state)
        {
            var appearance = base.GetAppearance(state);
            if (state.HasFlag(BarLinkState.Checked))
            {
                // Cloning keeps the base appearance shared with other lookups unchanged.
                appearance = (AppearanceObject)appearance.Clone();
                appearance.ForeColor = SkinHelper.BarContentCheckedTextColor;
                appearance.Options.UseForeColor = true;
            }

            return appearance;
        }
    }
}
