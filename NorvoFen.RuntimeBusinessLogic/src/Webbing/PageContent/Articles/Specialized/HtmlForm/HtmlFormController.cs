/*
 * Stores a form article's settings under "htmlform" and its field list under "htmlform.elements",
 * each as one JSON string in the values. The readers fall back to a new model or an empty array
 * when the key is missing, is not a string, or is empty.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm
{
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;

	/// <summary>Keeps a form article's settings and fields in the article's values, as JSON.</summary>
	public static class HtmlFormController
	{
		public const string ModelKey = @"htmlform";
		public const string ElementsKey = @"htmlform.elements";

		public static HtmlFormModel GetModelFromArticle(IDictionary<string, object> values)
		{
			return read<HtmlFormModel>(values, ModelKey) ?? new HtmlFormModel();
		}

		public static void PutModelToArticle(IDictionary<string, object> values, HtmlFormModel model)
		{
			values[ModelKey] = JsonConvert.SerializeObject(model);
		}

		public static HtmlFormElementModel[] GetModelsFromArticle(IDictionary<string, object> values)
		{
			return read<HtmlFormElementModel[]>(values, ElementsKey) ?? new HtmlFormElementModel[0];
		}

		/// <summary>Stores the fields in their order; a field without an ID gets the next free one.</summary>
		public static void PutModelsToArticle(IDictionary<string, object> values, IEnumerable<HtmlFormElementModel> models)
		{
			var list = models.ToArray();
			// The next ID is one above the highest present. IDs 3, 0, 7 and -1 give next 8, so the
			// 0 gets 8 and the -1 gets 9; an empty list starts at 1. The caller's models are
			// changed in place.
			var nextID = list.Select(m => m.ID).DefaultIfEmpty(0).Max() + 1;
			foreach (var model in list.Where(m => m.ID <= 0))
			{
				model.ID = nextID++;
			}

			values[ElementsKey] = JsonConvert.SerializeObject(list);
		}

		private static T read<T>(IDictionary<string, object> values, string key) where T : class
		{
			return values != null && values.TryGetValue(key, out var raw) && raw is string json && json.Length > 0
				? JsonConvert.DeserializeObject<T>(json)
				: null;
		}
	}
}
