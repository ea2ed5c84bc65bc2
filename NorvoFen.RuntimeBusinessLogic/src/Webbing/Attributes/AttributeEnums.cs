namespace NorvoFen.RuntimeBusinessLogic.Webbing.Attributes
{
	using System;

	/// <summary>Where an attribute edit dialog works: on the project's attributes or on a page's.</summary>
	public enum AttributeMode
	{
		Regular,
		Metadata,
		Page,
		Element,
		GlobalAttributes,
		AttributesForElement
	}

	/// <summary>In which lists a template attribute is not shown.</summary>
	[Flags]
	public enum AttributeHiddenIn
	{
		Public = 0,
		InProjectContext = 1,
		InFolderContext = 2,
		InPageContext = 4
	}
}
