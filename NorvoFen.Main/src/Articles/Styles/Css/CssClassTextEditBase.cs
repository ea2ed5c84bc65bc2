#region Using directives


using SolsaRel.Skinning.CustomTextEdit;

using System.ComponentModel;

#endregion

namespace NorvoFen.Main.Articles.Styles.Css
{

    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class CssClassTextEditBase : SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit
    {
        public CssClassTextEditBase()
            : base()
        {

        } // End Public Sub New 

    } // End Class CssClassTextEditBase 

} // End Namespace NorvoFen.Main.Articles.Styles.Css 
