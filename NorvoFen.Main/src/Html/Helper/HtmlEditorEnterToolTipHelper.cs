/*
 * Stores the flag "htmlEditor.DidShowInfoTip": the mark method writes true and the reset method
 * writes null. GetWantShowEnterToolTip returns false without reading it.
 */
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Html.Helper
{
	public	static class HtmlEditorEnterToolTipHelper
    {
		#region Methods

		public	static	bool	GetWantShowEnterToolTip()
		{
			// we changed the editor, no need to show tooltip again
			return false;
		}

		public	static	void	MarkNotShowEnterToolTipAgain()
		{
			PersistanceHelper.SaveValue("htmlEditor.DidShowInfoTip", true);
		}

		public	static	void	ResetEnterToolTipShownFlag()
        {
            PersistanceHelper.SaveValue("htmlEditor.DidShowInfoTip", null);
        }

		#endregion // Methods

	}
}
