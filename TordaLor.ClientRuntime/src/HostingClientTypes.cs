using System.Collections.Generic;

namespace TordaLor.ClientRuntime
{
	/// <summary>
	/// Informationen zu Dateipaddaten.
	/// </summary>
	public class HostingClientFilePathInfo 
	{
		/// <summary>
		/// Lokaler Pfad der Datei.
		/// </summary>
		public string LocalFilePath { get; set; }

		/// <summary>
		/// Entfernter Pfad der Datei (relativ).
		/// </summary>
		public string RemoteFilePath { get; set; }
    }

	/// <summary>
	/// Information zum Client-Auftrag.
	/// </summary>
	public class HostingCommandInformation
	{
		/// <summary>
		/// Befehlsname.
		/// </summary>
		public string CommandName { get; set; }

		/// <summary>
		/// Parameter.
		/// </summary>
		public Dictionary<string, string> Parameter { get; set; }
	}

	/// <summary>
	/// Client-Command-Ergebnis.
	/// </summary>
	public class HostingCommandResult 
	{
		/// <summary>
		/// Ergebnis-Daten zum Ausgeben.
		/// </summary>
		public Dictionary<string, string> Result { get; set; }
	}

	/// <summary>
	/// Informationen für die Clientbefehle GetServerInformation.
	/// </summary>
	public class HostingServerInformationInformation
	{
		/// <summary>
		/// Optional: Erwünschte Subdomain.
		/// </summary>
		public string DesiredSubdomain { get; set; }
	}

	/// <summary>
	/// Client-Command-GetServerInformation-Ergebnis.
	/// </summary>
	public class HostingServerInformationResult 
	{	
		/// <summary>
		/// Öffeltliche Root-URL (mit Subdomain).
		/// </summary>
		public string PublicRootUrl { get; set; }
    }

	#region Subdomain-Availability-Prüfung

	/// <summary>
	/// Eingabedaten-Objekt für den Subdomain-Verfügbarkeitsservice.
	/// </summary>
	public sealed class HostingSubdomainAvailabilityInformation {

		/// <summary>
		/// Gewünschte Subdomain.
		/// </summary>
		public string DesiredSubdomain { get; set; }

		/// <summary>
		/// Nutzername (für Limitierung der Subdomains pro User und ähnliche Prüfungen.
		/// </summary>
		public string UserName { get; set; }
	}

	/// <summary>
	/// Ergebnis-Objekt für Subdomain-Verfügbarkeitsservice.
	/// </summary>
	public sealed class HostingSubdomainAvailabilityResult {

		/// <summary>
		/// Gewünschte Subdomain (als Echo).
		/// </summary>
		public string DesiredSubdomain { get; set; }

		/// <summary>
		/// Gibt an, ob der Auftnahmeversuch erfolgreich war (=true) oder nicht (=false).
		/// Ist der Wert false, ist eine Message und optional Alternativ-SubDomains verfügbar.
		/// </summary>
		public bool IsSuccess { get; set; }

		/// <summary>
		/// Bei Fehlschlag optional die Fehlschlag-Ursache als Text.
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Bei Fehlschlag optionale Liste von Alternativ-Subdomains.
		/// Diese garantieren aber keine erfolgreiche Reservation.
		/// </summary>
		public string[] AlternativeSubdomains { get; set; }
	}
	 
	#endregion

}
