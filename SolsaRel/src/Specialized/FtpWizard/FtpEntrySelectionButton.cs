/*
 * Customises the flexible skinned button with a fixed skin element name and a text colour that
 * follows the hover state.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton.Flexible;

namespace SolsaRel.Specialized.FtpWizard
{

   // ReSharper disable once UnusedMember.Global
   public class FtpEntrySelectionButton : MyFlexibleColorAndSkinButton
   {
      protected internal override string GetSkinElementName()
      {
         return "ButtonZetaFtpEntry";
      }

      protected internal override Color GetForeColor(ObjectState state)
      {
         // Any state containing the Hot flag, even combined with others, gets the hover colour.
         return state.HasFlag(ObjectState.Hot)
            ? SkinHelper.FtpInfoButtonHoverTextColor
            : SkinHelper.FtpInfoButtonNormalTextColor;
      }
   }

}
