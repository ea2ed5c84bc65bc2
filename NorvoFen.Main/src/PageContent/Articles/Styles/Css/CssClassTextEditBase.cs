/*
 * Two text edit controls that derive from MyTextEdit and add no behaviour of their own. Each is
 * marked with the same designer attribute, so both appear in the Windows Forms designer the way a
 * single-line input does.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Logging;

namespace NorvoFen.Main.PageContent.Articles.Styles.Css
{
    /// <summary>
    /// Gives this control the single-line input designer at design time; the empty constructor
    /// leaves all behaviour to MyTextEdit.
    /// </summary>
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class CssClassTextEditBase : MyTextEdit
    {
        public CssClassTextEditBase()
        {
        }
    }

    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class InlineCssTextEditBase : MyTextEdit
    {
        public InlineCssTextEditBase()
        {
        }
    }

}
