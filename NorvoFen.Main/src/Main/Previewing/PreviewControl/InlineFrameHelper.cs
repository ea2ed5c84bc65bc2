/*
 * Collects the src URLs of inline frames in an HTML string, returning null when the input is empty
 * or holds no complete iframe element.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace NorvoFen.Main.Main.Previewing.PreviewControl
{
	internal sealed class InlineFrameHelper
	{
		public static string[] ExtractIFrameUrls( string html )
		{
			if( string.IsNullOrEmpty( html ) ) return null;
			bool foundInlineFrame = html.IndexOf( "<iframe", StringComparison.InvariantCultureIgnoreCase ) >= 0;
			if( foundInlineFrame )
			{
				// A match needs an opening tag with a quoted src and a closing tag; Singleline
				// lets a frame span several lines.
				MatchCollection matches = Regex.Matches( html, @"<iframe.*?src=['""]([^'""]+)['""].*?>.*?</iframe>", RegexOptions.Singleline | RegexOptions.IgnoreCase );
				if( matches.Count > 0 )
				{
					List<string> frameUrls = new List<string>();
					foreach( Match match in matches )
					{
						string trimmedUrl = match.Groups[ 1 ].Value.TrimEnd( '/', '\\', ' ', '\t', '\r', '\n' );
						string unencodedUrl = trimmedUrl.Replace( "&amp;", "&" );
						frameUrls.Add( trimmedUrl );
						// Example: src "f.html?a=1&amp;b=2/" yields "f.html?a=1&amp;b=2" and then
						// "f.html?a=1&b=2"; a URL without that entity is added only once.
						if( unencodedUrl != trimmedUrl ) frameUrls.Add( unencodedUrl );
					}
					return frameUrls.ToArray();
				}
			}
			return null;
		}
	}
}
