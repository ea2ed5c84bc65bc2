namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Assets;

	public partial class LayoutConfiguration
	{
		/// <summary>The files the layout brings along for its pages ("Assets" of layout.json), relative to the layout's folder.</summary>
		public List<BundleSourceInfo> Assets { get; set; } = new List<BundleSourceInfo>();
	}
}
