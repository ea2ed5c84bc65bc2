#region Using directives


using SolsaRel.Skinning.CustomTextEdit;

using System.ComponentModel;

#endregion

namespace NorvoFen.Main.Articles.Styles.Css
{


    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class InlineCssTextEditBase : SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit
    {
        public InlineCssTextEditBase()
            : base()
        {

        } // End Public Sub New 

    }// End Class


}// End Namespace NorvoFen.Main.Articles.Styles.Css
