/*
 * Three badge choices; None is 0, so it is the default value.
 */
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration
{
	public enum BadgeKind
	{
		None,
		Express,
		Business,
	}
}
