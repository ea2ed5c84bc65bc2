namespace NorvoFen.RuntimeBusinessLogic.Publishing.ProducerHosting
{
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting;
	using TordaLor.ClientRuntime;

	/// <summary>
	/// Checks the subdomain a user wants at the hosting: a DNS label of 3 to 63 lower case letters,
	/// digits and inner hyphens. A name that is not one gets the nearest ones that are as
	/// alternatives. (Whether the hosting still has the name free is told when it is reserved on
	/// the first publishing.)
	/// </summary>
	public static class ProducerHostingSubdomainValidationController
	{
		private static readonly Regex ValidLabel = new Regex(@"^[a-z0-9](?:[a-z0-9-]{1,61}[a-z0-9])$", RegexOptions.CultureInvariant);

		public static HostingSubdomainAvailabilityResult Validate(WebPublishingServer server)
		{
			var desired = server?.ProducerHostingSettings?.DesiredSubdomain?.Trim() ?? string.Empty;
			var lower = desired.ToLowerInvariant();
			if (ValidLabel.IsMatch(lower))
			{
				return new HostingSubdomainAvailabilityResult { DesiredSubdomain = lower, IsSuccess = true };
			}

			var slug = UrlRewritingInitialDBFiller.MakeSlug(desired);
			if (slug.Length > 63) slug = slug.Substring(0, 63).Trim('-');
			var alternatives = new[] { slug, slug + @"-web", slug + @"-site" }
				.Where(a => ValidLabel.IsMatch(a))
				.Distinct()
				.ToArray();
			return new HostingSubdomainAvailabilityResult
			{
				DesiredSubdomain = desired,
				IsSuccess = false,
				Message = @"Die Subdomain darf nur Kleinbuchstaben, Ziffern und Bindestriche enthalten und muss 3 bis 63 Zeichen lang sein.",
				AlternativeSubdomains = alternatives
			};
		}
	}
}
