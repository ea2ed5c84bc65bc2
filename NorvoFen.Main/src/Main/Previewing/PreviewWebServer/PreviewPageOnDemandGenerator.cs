/*
 * Builds an HTML preview page on demand when the preview web server is asked for it. The request
 * URL is mapped to a page ID, and the page is looked up in the loaded web project. A generate-page
 * command is then sent through UI command routing if the file is missing or the page is flagged
 * for building.
 */
using System;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using EltaTor.Data.Caching;
using EltaTor.Common;
using System.Text.RegularExpressions;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.Main.Previewing.PreviewWebServer
{
	internal sealed class PreviewPageOnDemandGenerator
	{
		public static void CheckGeneratePage( string filePath, Uri url )
		{
			string extension = ZlpPathHelper.GetExtension( filePath );
			string mimeType = PreviewWebServer.AdjustExtensions( extension );
			if( mimeType == "text/html" )
			{
				int pageID = getPageIDForFile( url );
				if( pageID > 0 )
				{
					// A missing file forces a build regardless of the page's build state.
					bool force = !ZlpIOHelper.FileExists( filePath );
					doCheckGeneratePage( pageID, force );
				}
			}
		}

		static void doCheckGeneratePage( int pageID, bool force )
		{
			// No page is built unless the project exists, is loaded and is not empty.
			if( MainHost.Current.WebProject == null ) return;
			if( MainHost.Current.WebProject.IsEmpty ) return;
			if( !MainHost.Current.WebProject.IsLoaded ) return;
			WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID( pageID, DataCacheUsage.SpecificObject );
			if( page != null )
			{
				coreDoCheckGeneratePage( page, force );
			}
		}

		static void coreDoCheckGeneratePage( WebPage page, bool force )
		{
			if( force || page.PreviewBuildState == PageBuildState.BuildIntended )
			{
				doBuildPage( page );
			}
		}

		static void doBuildPage( WebPage page )
		{
			UICommandArgs args = new UICommandArgs();
			args.Values[ "page" ] = page;
			// The page reaches the command under the key "page".
			UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.GenerateCurrentPage, args );
		}

		static int getPageIDForFile( Uri url )
		{
			// Example: query "?page-id=42" yields 42, while "?page-id=0" or a query without the
			// parameter falls through to the main form's URL lookup.
			if( url.Query.Contains( "page-id=" ) )
			{
				Match m = Regex.Match( url.Query, "page-id=([0-9]+)" );
				if( m.Success )
				{
					int pageID = ConvertHelper.ToInt32( ProducerStringHelper.GetEffectiveMatchGroups( m )[ 1 ].Value );
					if( pageID > 0 ) return pageID;
				}
			}
			MainForm mainForm = ( MainForm )MainHost.Current.ApplicationContext.MainForm;
			int correctPageID = mainForm.PageUrlLookup.GetPageIDForUrl( url.ToString() );
			return correctPageID;
		}
	}
}
