/*
 * Carries the tab page being considered for the navigation list view; a handler sets the inherited
 * Cancel to keep the page off the list.
 */
using System.ComponentModel;

using DevExpress.XtraTab;

// Main.
namespace SolsaRel.Skinning.CustomListBox
{
	/// <summary>
	///		Specifies event data for an event that requires a decision if the
	///		control should wish to put the given tab page on the navigation list view.
	/// </summary>
	public class WantPutTabPageToNavigationListViewEventArgs : CancelEventArgs
	{
		#region Constructor

		/// <summary>
		///		Initializes a new instance of the <see cref="WantPutTabPageToNavigationListViewEventArgs"/> class.
		/// </summary>
		/// <param name="page">
		///		The page that will be added or now added.
		/// </param>
		public WantPutTabPageToNavigationListViewEventArgs(XtraTabPage page)
		{
			TabPage = page;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Set only by the constructor, so the page cannot change while the event is handled.
		/// </summary>
		public XtraTabPage TabPage { get; private set; }

		#endregion
	}
}
