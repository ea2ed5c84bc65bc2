namespace NorvoFen.RuntimeBase.DirectoryServices
{
	using System;
	using System.Collections.Generic;

	/// <summary>A user read from the directory.</summary>
	public class ADUserInfo
	{
		/// <summary>The directory's objectGUID of the user.</summary>
		public Guid Guid { get; set; }

		/// <summary>The log-on name (sAMAccountName).</summary>
		public string SamAccountName { get; set; }

		public string DisplayName { get; set; }

		public string EMail { get; set; }

		public string DistinguishedName { get; set; }

		/// <summary>The distinguished names of the groups the user is a member of (memberOf).</summary>
		public List<string> MemberOf { get; } = new List<string>();

		public override string ToString()
		{
			return string.IsNullOrEmpty(DisplayName) ? SamAccountName : DisplayName + @" (" + SamAccountName + @")";
		}
	}
}
