namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using EltaTor.Data.Caching;
	using Newtonsoft.Json;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.App;

	/// <summary>
	/// What the page dialog edits besides the page's name and place: search engine keywords and
	/// sitemap flag, the publishing period, the template file, the link target, the CSS of the
	/// page's areas, its Open Graph values; for a project folder the address of its "page not found" link. Kept in the
	/// [Page] row, written with the page (<see cref="Store(Rendering.Flavoring.StoreInformation)"/>).
	/// </summary>
	public partial class WebPage
	{
		private Dictionary<string, AreaStyle> _areaStyles = new Dictionary<string, AreaStyle>(StringComparer.OrdinalIgnoreCase);

		public string SeoKeywords { get; set; }

		/// <summary>Whether the page stays out of the sitemap (the page dialog's "In Sitemap aufnehmen" unticked).</summary>
		public bool SitemapFlag { get; set; }

		/// <summary>From when the page is published; DateTime.MinValue for no start.</summary>
		public DateTime ActiveBegin { get; set; }

		/// <summary>Until when the page is published; DateTime.MinValue for no end.</summary>
		public DateTime ActiveEnd { get; set; }

		/// <summary>The layout's template file the page is built with; empty for the default one.</summary>
		public string TemplateFile { get; set; }

		/// <summary>The target window of the page's link (<see cref="WebPage.TargetUrl"/>).</summary>
		public string TargetTarget { get; set; }

		public bool TargetNoFollow { get; set; }

		/// <summary>Whether the page is built on every build, changed or not.</summary>
		public bool AlwaysBuild { get; set; }

		public string BadUrlAddress { get; set; }

		public string BadUrlTarget { get; set; }

		public bool BadUrlNoFollow { get; set; }

		/// <summary>The Open Graph title of the page (for links shared in social networks); see <see cref="OpenGraph.OpenGraphHelper"/>.</summary>
		public string OpenGraphTitle { get; set; }

		public string OpenGraphDescription { get; set; }

		/// <summary>The object ID of the image asset shown with shared links.</summary>
		public string OpenGraphImageOid { get; set; }

		/// <summary>Whether the Open Graph image was imported for this page only.</summary>
		public bool OpenGraphOwnsImage { get; set; }

		public string GetAreaCssClass(string areaName)
		{
			return _areaStyles.TryGetValue(areaName, out var style) ? style.CssClass : null;
		}

		public string GetAreaInlineCss(string areaName)
		{
			return _areaStyles.TryGetValue(areaName, out var style) ? style.InlineCss : null;
		}

		public void SetAreaCssClass(string areaName, string cssClass)
		{
			getAreaStyle(areaName).CssClass = cssClass;
		}

		public void SetAreaInlineCss(string areaName, string inlineCss)
		{
			getAreaStyle(areaName).InlineCss = inlineCss;
		}

		/// <summary>The value of the attribute of the name that counts for the page (its own, from above, global or the layout's); null when there is none.</summary>
		public string GetInheritedAttributeValue(string name)
		{
			return WebProject.AttributeManager.GetAttributeByName(this, name)?.Value;
		}

		/// <summary>A page needs a name; with <paramref name="throwOnError"/> a missing one throws a <see cref="ValidationException"/>.</summary>
		public bool Validate(bool throwOnError)
		{
			var valid = !string.IsNullOrWhiteSpace(Name);
			if (!valid && throwOnError)
			{
				throw new ValidationException(@"Bitte geben Sie einen Namen für die Seite ein.");
			}

			return valid;
		}

		private AreaStyle getAreaStyle(string areaName)
		{
			if (!_areaStyles.TryGetValue(areaName, out var style))
			{
				_areaStyles[areaName] = style = new AreaStyle();
			}

			return style;
		}

		private void storePageEdit()
		{
			WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [Page] SET [SeoKeywords]=@SeoKeywords, [SitemapFlag]=@SitemapFlag, [ActiveBegin]=@ActiveBegin,
					[ActiveEnd]=@ActiveEnd, [TemplateFile]=@TemplateFile, [TargetTarget]=@TargetTarget,
					[TargetNoFollow]=@TargetNoFollow, [AlwaysBuild]=@AlwaysBuild, [AreaStyles]=@AreaStyles,
					[BadUrlAddress]=@BadUrlAddress, [BadUrlTarget]=@BadUrlTarget, [BadUrlNoFollow]=@BadUrlNoFollow,
					[OpenGraphTitle]=@OpenGraphTitle, [OpenGraphDescription]=@OpenGraphDescription,
					[OpenGraphImageOid]=@OpenGraphImageOid, [OpenGraphOwnsImage]=@OpenGraphOwnsImage
				WHERE [ID]=@ID",
				new DataCacheInformation(@"Page"),
				new Dictionary<string, object>
				{
					{ @"@SeoKeywords", SeoKeywords },
					{ @"@SitemapFlag", SitemapFlag ? 1 : 0 },
					{ @"@ActiveBegin", writeDate(ActiveBegin) },
					{ @"@ActiveEnd", writeDate(ActiveEnd) },
					{ @"@TemplateFile", TemplateFile },
					{ @"@TargetTarget", TargetTarget },
					{ @"@TargetNoFollow", TargetNoFollow ? 1 : 0 },
					{ @"@AlwaysBuild", AlwaysBuild ? 1 : 0 },
					{ @"@AreaStyles", _areaStyles.Count == 0 ? null : JsonConvert.SerializeObject(_areaStyles) },
					{ @"@BadUrlAddress", BadUrlAddress },
					{ @"@BadUrlTarget", BadUrlTarget },
					{ @"@BadUrlNoFollow", BadUrlNoFollow ? 1 : 0 },
					{ @"@OpenGraphTitle", OpenGraphTitle },
					{ @"@OpenGraphDescription", OpenGraphDescription },
					{ @"@OpenGraphImageOid", OpenGraphImageOid },
					{ @"@OpenGraphOwnsImage", OpenGraphOwnsImage ? 1 : 0 },
					{ @"@ID", ID }
				});
		}

		private void readPageEdit(DataRow row)
		{
			SeoKeywords = DBHelper.ReadFieldString(row[@"SeoKeywords"]);
			SitemapFlag = DBHelper.ReadFieldBoolean(row[@"SitemapFlag"]);
			ActiveBegin = readDate(row[@"ActiveBegin"]);
			ActiveEnd = readDate(row[@"ActiveEnd"]);
			TemplateFile = DBHelper.ReadFieldString(row[@"TemplateFile"]);
			TargetTarget = DBHelper.ReadFieldString(row[@"TargetTarget"]);
			TargetNoFollow = DBHelper.ReadFieldBoolean(row[@"TargetNoFollow"]);
			AlwaysBuild = DBHelper.ReadFieldBoolean(row[@"AlwaysBuild"]);
			var areaStyles = DBHelper.ReadFieldString(row[@"AreaStyles"]);
			_areaStyles = new Dictionary<string, AreaStyle>(StringComparer.OrdinalIgnoreCase);
			if (!string.IsNullOrEmpty(areaStyles))
			{
				foreach (var pair in JsonConvert.DeserializeObject<Dictionary<string, AreaStyle>>(areaStyles)) _areaStyles[pair.Key] = pair.Value;
			}

			BadUrlAddress = DBHelper.ReadFieldString(row[@"BadUrlAddress"]);
			BadUrlTarget = DBHelper.ReadFieldString(row[@"BadUrlTarget"]);
			BadUrlNoFollow = DBHelper.ReadFieldBoolean(row[@"BadUrlNoFollow"]);
			OpenGraphTitle = DBHelper.ReadFieldString(row[@"OpenGraphTitle"]);
			OpenGraphDescription = DBHelper.ReadFieldString(row[@"OpenGraphDescription"]);
			OpenGraphImageOid = DBHelper.ReadFieldString(row[@"OpenGraphImageOid"]);
			OpenGraphOwnsImage = DBHelper.ReadFieldBoolean(row[@"OpenGraphOwnsImage"]);
		}

		private void copyPageEditFrom(WebPage source)
		{
			SeoKeywords = source.SeoKeywords;
			SitemapFlag = source.SitemapFlag;
			ActiveBegin = source.ActiveBegin;
			ActiveEnd = source.ActiveEnd;
			TemplateFile = source.TemplateFile;
			TargetTarget = source.TargetTarget;
			TargetNoFollow = source.TargetNoFollow;
			AlwaysBuild = source.AlwaysBuild;
			_areaStyles = new Dictionary<string, AreaStyle>(StringComparer.OrdinalIgnoreCase);
			foreach (var pair in source._areaStyles) _areaStyles[pair.Key] = new AreaStyle { CssClass = pair.Value.CssClass, InlineCss = pair.Value.InlineCss };
			BadUrlAddress = source.BadUrlAddress;
			BadUrlTarget = source.BadUrlTarget;
			BadUrlNoFollow = source.BadUrlNoFollow;
			OpenGraphTitle = source.OpenGraphTitle;
			OpenGraphDescription = source.OpenGraphDescription;
			OpenGraphImageOid = source.OpenGraphImageOid;
			OpenGraphOwnsImage = source.OpenGraphOwnsImage;
		}

		private static object writeDate(DateTime date)
		{
			return date == DateTime.MinValue ? null : date.ToString(@"o", CultureInfo.InvariantCulture);
		}

		private static DateTime readDate(object field)
		{
			var text = DBHelper.ReadFieldString(field);
			return string.IsNullOrEmpty(text)
				? DateTime.MinValue
				: DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}

		/// <summary>The CSS class and inline CSS of one area of the page.</summary>
		private sealed class AreaStyle
		{
			public string CssClass { get; set; }

			public string InlineCss { get; set; }
		}
	}
}
