namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public sealed partial class GoogleFontModel
	{
		/// <summary>The kind of the directory entry ("webfonts#webfont").</summary>
		public string Kind { get; set; }

		/// <summary>The version of the font in the directory ("v20").</summary>
		public string Version { get; set; }

		/// <summary>The styles of the font ("regular", "italic", "700", ...).</summary>
		public List<string> Variants { get; set; } = new List<string>();

		/// <summary>The character sets of the font ("latin", "latin-ext", ...).</summary>
		public List<string> Subsets { get; set; } = new List<string>();

		/// <summary>The font files (addresses of TrueType files), by variant.</summary>
		public List<GoogleFontFileModel> Files { get; set; } = new List<GoogleFontFileModel>();

		/// <summary>The file of the upright normal weight ("regular", else "400"); null when there is none.</summary>
		public GoogleFontFileModel GetRegularFile()
		{
			return Files.FirstOrDefault(f => string.Equals(f.Variant, @"regular", StringComparison.OrdinalIgnoreCase)) ??
			       Files.FirstOrDefault(f => string.Equals(f.Variant, @"400", StringComparison.OrdinalIgnoreCase));
		}
	}

	/// <summary>One font file of a <see cref="GoogleFontModel"/>.</summary>
	public sealed class GoogleFontFileModel
	{
		public string Variant { get; set; }

		/// <summary>The address of the TrueType file.</summary>
		public string File { get; set; }
	}
}
