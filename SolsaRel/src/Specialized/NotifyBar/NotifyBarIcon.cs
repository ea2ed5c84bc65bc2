/*
 * Three icon choices for the bar; Information is 0, so it is the default.
 */
namespace SolsaRel.Specialized.NotifyBar
{
	public enum NotifyBarIcon
	{
		Information,
		Success,
		Backup
	}
}
