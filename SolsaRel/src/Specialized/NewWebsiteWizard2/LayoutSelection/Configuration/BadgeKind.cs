/*
 * Two badge choices; None is 0, so it is the default value.
 */
namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration
{
	public enum BadgeKind
	{
		None,
		Business,
	}
}
