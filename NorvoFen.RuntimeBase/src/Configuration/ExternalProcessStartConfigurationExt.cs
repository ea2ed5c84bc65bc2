namespace NorvoFen.RuntimeBase.Configuration
{
	using System;
	using System.Collections.Generic;
	using SyvaZa.Runtime.Protocols.ExternalProtocol;

	/// <summary>
	/// Which job of publishing through external programs a program is started for.
	/// </summary>
	public enum ExternalProcessCommandType
	{
		/// <summary>Uploads the whole website folder in one go.</summary>
		SendFolder,

		/// <summary>Uploads one file.</summary>
		SendFile,

		/// <summary>Removes one file from the server.</summary>
		RemoveFile,

		/// <summary>Removes one folder from the server.</summary>
		RemoveFolder
	}

	/// <summary>
	/// How to start the external program for one publishing job.
	/// </summary>
	[Serializable]
	public class ExternalProcessStartConfigurationExt : ExternalProcessStartConfiguration
	{
		public ExternalProcessCommandType CommandType { get; set; }
	}

	/// <summary>
	/// The external programs of a publishing server, one per job.
	/// </summary>
	[Serializable]
	public class ExternalProcessStartConfigurationExtCollection : List<ExternalProcessStartConfigurationExt>
	{
	}
}
