using DevExpress.XtraTab;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
	/// <summary>
	///		A collection of <see cref="MyWizardTabPage" /> instances.
	/// </summary>
	public class MyWizardTabPageCollection : XtraTabPageCollection
	{
		/// <summary>
		/// Constructor of the <see cref="MyWizardTabPageCollection"/> class.
		/// </summary>
		/// <param name="tabControl">The owning tab control.</param>
		public MyWizardTabPageCollection(XtraTabControl tabControl)
			: base(tabControl)
		{
		}

		/// <summary>
		/// Creates a new <see cref="MyWizardTabPage" />.
		/// </summary>
		protected override XtraTabPage CreatePage()
		{
			return new MyWizardTabPage();
		}
	}
}
