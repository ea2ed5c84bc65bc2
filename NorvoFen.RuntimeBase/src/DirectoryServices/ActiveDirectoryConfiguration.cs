namespace NorvoFen.RuntimeBase.DirectoryServices
{
	/// <summary>How to reach a directory: its server, the base DN below which is read and the account that reads it.</summary>
	public class ActiveDirectoryConfiguration
	{
		/// <summary>The name or IP address of the LDAP server (optionally with ":port").</summary>
		public string LdapServer { get; set; }

		/// <summary>E.g. "OU=Staff,DC=example,DC=local".</summary>
		public string LdapBaseDN { get; set; }

		/// <summary>The account that reads the directory; the current Windows account when empty.</summary>
		public string LdapUserName { get; set; }

		public string LdapPassword { get; set; }

		/// <summary>The LDAP path of the base DN ("LDAP://server/baseDN").</summary>
		public string LdapPath => @"LDAP://" + LdapServer + (string.IsNullOrEmpty(LdapBaseDN) ? string.Empty : @"/" + LdapBaseDN);
	}
}
