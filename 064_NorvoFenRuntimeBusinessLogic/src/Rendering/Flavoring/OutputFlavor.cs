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
		Webserver
	}
}
