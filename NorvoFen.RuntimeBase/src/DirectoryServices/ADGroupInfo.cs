namespace NorvoFen.RuntimeBase.DirectoryServices
{
	using System;

	/// <summary>A group read from the directory.</summary>
	public class ADGroupInfo
	{
		/// <summary>The directory's objectGUID of the group.</summary>
		public Guid Guid { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string DistinguishedName { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
