namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System;
	using Newtonsoft.Json;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Editing;

	public partial class WebArticle
	{
		/// <summary>Where the article stands in an edit (not stored).</summary>
		public EditingMode EditingMode { get; set; }

		/// <summary>The state from before the edit (<see cref="EditingModeHelper"/>).</summary>
		internal string PreviousSelf { get; set; }

		/// <summary>The article's editable state (name, settings and field values) as JSON.</summary>
		internal string SerializeState()
		{
			return JsonConvert.SerializeObject(new ArticleState
			{
				Name = Name,
				IsActive = IsActive,
				StyleName = StyleName,
				ItemTemplateName = ItemTemplateName,
				ActiveBegin = ActiveBegin,
				ActiveEnd = ActiveEnd,
				CssClass = CssClass,
				InlineCss = InlineCss,
				FieldValues = SerializeValues(Values)
			});
		}

		/// <summary>Puts back a state of <see cref="SerializeState"/>.</summary>
		internal void DeserializeState(string json)
		{
			var state = JsonConvert.DeserializeObject<ArticleState>(json);
			Name = state.Name;
			IsActive = state.IsActive;
			StyleName = state.StyleName;
			ItemTemplateName = state.ItemTemplateName;
			ActiveBegin = state.ActiveBegin;
			ActiveEnd = state.ActiveEnd;
			CssClass = state.CssClass;
			InlineCss = state.InlineCss;
			Values = DeserializeValues(state.FieldValues);
		}

		private class ArticleState
		{
			public string Name { get; set; }
			public bool IsActive { get; set; }
			public string StyleName { get; set; }
			public string ItemTemplateName { get; set; }
			public DateTime? ActiveBegin { get; set; }
			public DateTime? ActiveEnd { get; set; }
			public string CssClass { get; set; }
			public string InlineCss { get; set; }
			public string FieldValues { get; set; }
		}
	}
}
