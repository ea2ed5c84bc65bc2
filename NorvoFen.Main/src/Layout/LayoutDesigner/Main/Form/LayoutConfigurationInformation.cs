
/*
 * Carries an optional category name to open first, treating blank or whitespace text as none.
 */
namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Form
{
    public class LayoutConfigurationInformation
    {
        public string InitialCategory {get;set;}
		public bool HasInitialCategory
		{
			get { return !string.IsNullOrWhiteSpace(InitialCategory); }
		}

    }
}
