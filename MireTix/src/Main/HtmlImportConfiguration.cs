using System;
using System.Collections.Generic;
using MireTix.Parser;
using MireTix.Results;

// ReSharper disable ConvertPropertyToExpressionBody -- Easier debugging.

namespace MireTix.Main
{
/// <summary>Configuration for HTML importer.</summary>
public class HtmlImportConfiguration
{
	/// <summary>Source folder path (traverses subfolders).</summary>
	public string SourceFolderPath { get; set;}

	/// <summary>If set to true, all PHP files are threated as HTML with PHP as file extension.</summary>
	public bool TreatPhpAsHtmlExtension { get; set;}

	/// <summary>Path to folder to auto delete on done or can be null.</summary>
	internal string FolderPathToDeleteAtTheEnd { get; set;}

	/// <summary>Cache for results from <see cref="MireTix.Parser.ResourceParser.ExtractLinksFromHtml(bool)"></see>.</summary>
	internal Dictionary<string,List<UriResourceInformation>>  CachedExtractLinksFromHtml { get;} = new Dictionary<string, List<UriResourceInformation>>();

	/// <summary>Internal store for keeping resources during the whole import period.</summary>
	internal Dictionary<string,object> InternalStore { get;} = new Dictionary<string, object>();

	/// <summary>Contains the menu to use. If this is filled, all other menu methods are switched off.</summary>
	internal Menu MenuToUse { get; set; }

	/// <summary>Gets an action to request a download.</summary>
	internal Action<DownloadEventArgs> NotifyNeedDownload { get; set; }
}
}
