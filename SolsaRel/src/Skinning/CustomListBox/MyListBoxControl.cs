/*
 * List box that takes the skin's standard font when its control is created.
 */
using DevExpress.XtraEditors;

namespace SolsaRel.Skinning.CustomListBox
{
	public class MyListBoxControl : ListBoxControl
	{
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			Font = SkinHelper.StandardFont;
		}
	}
}
