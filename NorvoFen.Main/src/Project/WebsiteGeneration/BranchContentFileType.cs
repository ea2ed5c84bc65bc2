namespace NorvoFen.Main.Project.WebsiteGeneration
{
	// ReSharper disable once UnusedMember.Global
	internal enum BranchContentFileType
	{
		Regular,
		NoContent, 
		Import
	}
}
