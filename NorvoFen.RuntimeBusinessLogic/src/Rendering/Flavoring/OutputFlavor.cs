namespace NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring
{
	/// <summary>For which output a page is rendered and stored.</summary>
	public enum OutputFlavor
	{
		/// <summary>The preview inside the program.</summary>
		Preview,

		/// <summary>The website that is published.</summary>
		Output,

		/// <summary>A temporary rendering.</summary>
		Temp,

		/// <summary>The website as the build writes it to the project's output folder.</summary>
		Website,

		/// <summary>The website as it is sent to the web server.</summary>
		Webserver,

		// Other names the program gives the same outputs.

		/// <summary>The preview in the program (<see cref="Preview"/>).</summary>
		LocalPreview = Preview,

		/// <summary>The website built to the output folder (<see cref="Website"/>).</summary>
		WebSite = Website,

		/// <summary>The website that is published (<see cref="Output"/>).</summary>
		Production = Output,

		/// <summary>The website that is published (<see cref="Output"/>).</summary>
		Local = Output,

		/// <summary>The website that is published (<see cref="Output"/>).</summary>
		Legacy = Output,

		/// <summary>The website that is published (<see cref="Output"/>).</summary>
		Standard = Output,

		/// <summary>The website as the build writes it (<see cref="Output"/>).</summary>
		BuildBaked = Output,

		/// <summary>The shop's part of the published website (<see cref="Output"/>).</summary>
		ShopRuntime = Output,

		/// <summary>The website on the web server (<see cref="Webserver"/>).</summary>
		Internet = Webserver,

		/// <summary>The website on the web server (<see cref="Webserver"/>).</summary>
		Online = Webserver,

		/// <summary>The website on the web server (<see cref="Webserver"/>).</summary>
		LiveSystem = Webserver,

		/// <summary>The website on the web server, reached by HTTP (<see cref="Webserver"/>).</summary>
		IntegratedHttpPost = Webserver,

		/// <summary>The layout files of the developer mode, rendered for a temporary output (<see cref="Temp"/>).</summary>
		DeveloperModeAssets = Temp
	}
}
