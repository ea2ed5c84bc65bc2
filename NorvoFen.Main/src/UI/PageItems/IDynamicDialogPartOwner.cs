/*
 * Host of dynamic dialog parts, which exposes the owner form, a shared widest-label width, a focus
 * wish, and the title and item-template controls.
 */
using System.Windows.Forms;

using NorvoFen.Main.UI.PageItems.DataInputs;

namespace NorvoFen.Main.UI.PageItems
{
	public interface IDynamicDialogPartOwner
	{
		Form OwnerForm { get; }

		int WidestLabelWidth { get; set; }

		bool WantSetFocus { get; }

        #region Needed for DynamicDialogParts

        TextBox TitleEditControl { get; }

    	IConnectedComboBox ItemTemplateComboBox { get; }

        #endregion
	}
}
