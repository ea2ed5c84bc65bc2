namespace NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Configuration
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using ZetaLongPaths;

	/// <summary>A tag of a project template (a category of the selection), with the template's position in it.</summary>
	public sealed class ProjectTemplateTag
	{
		public string Tag { get; set; }

		public int OrderPosition { get; set; }
	}

	/// <summary>What a project template says about itself ("projecttemplate.json" in its folder).</summary>
	public sealed class ProjectTemplateConfiguration
	{
		public const string FileName = @"projecttemplate.json";

		public string ProjectTemplateName { get; set; }

		public int Version { get; set; }

		public MinimumLayoutLicense MinLic { get; set; } = MinimumLayoutLicense.Basic;

		/// <summary>The position in the selection when not shown by a tag.</summary>
		public int OrderPosition { get; set; }

		public List<ProjectTemplateTag> Tags { get; set; } = new List<ProjectTemplateTag>();

		/// <summary>The template's part of the address of its page in the online gallery.</summary>
		public string UrlPart { get; set; }

		/// <summary>Whether this is the template a website import starts from.</summary>
		public bool IsImportBoilerplate { get; set; }

		public static ProjectTemplateConfiguration Read(ZlpFileInfo filePath)
		{
			return JsonConvert.DeserializeObject<ProjectTemplateConfiguration>(ZlpIOHelper.ReadAllText(filePath.FullName)) ?? new ProjectTemplateConfiguration();
		}

		public void Write(ZlpFileInfo filePath)
		{
			ZlpIOHelper.WriteAllText(filePath.FullName, JsonConvert.SerializeObject(this, Formatting.Indented));
		}
	}
}
