namespace NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
	using ZetaLongPaths;

	/// <summary>
	/// The entries of the project's recycler folder ("Recycler" in the project folder), one
	/// sub folder per deleted element with its "item.json".
	/// </summary>
	public class RecyclerController
	{
		internal const string ItemFileName = @"item.json";

		private readonly WebProject _project;

		public RecyclerController(WebProject project)
		{
			_project = project;
		}

		internal ZlpDirectoryInfo RecyclerFolder => _project.BaseFolderPath.CombineDirectory(@"Recycler");

		/// <summary>The entries, newest first; without showAll only those the user deleted himself.</summary>
		public IReadOnlyList<RecyclerDeletedItemModel> GetDeletedItems(bool showAll)
		{
			if (!RecyclerFolder.Exists)
			{
				return new List<RecyclerDeletedItemModel>();
			}

			return RecyclerFolder.GetDirectories()
				.Where(d => d.CombineFile(ItemFileName).Exists)
				.Select(GetDeletedItem)
				.Where(i => showAll || i.IsExplicit)
				.OrderByDescending(i => i.CreatedAt)
				.ToList();
		}

		public RecyclerDeletedItemModel GetDeletedItem(ZlpDirectoryInfo folder)
		{
			var item = JsonConvert.DeserializeObject<RecyclerDeletedItemModel>(
				File.ReadAllText(folder.CombineFile(ItemFileName).FullName, Encoding.UTF8),
				// The rows' texts stay texts (dates in text columns are not turned into DateTime).
				new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
			item.LoadedFromFolder = folder;
			return item;
		}

		public void DeleteDeletedItem(RecyclerDeletedItemModel item)
		{
			if (item?.LoadedFromFolder != null && item.LoadedFromFolder.Exists)
			{
				item.LoadedFromFolder.Delete(true);
			}
		}

		public void DeleteAllDeletedItem()
		{
			foreach (var item in GetDeletedItems(true))
			{
				DeleteDeletedItem(item);
			}
		}

		/// <summary>Writes a new entry into its own folder.</summary>
		internal ZlpDirectoryInfo Save(RecyclerDeletedItemModel item, ZlpDirectoryInfo folder)
		{
			folder = folder ?? RecyclerFolder.CombineDirectory(item.ID.ToString() + @"-" + System.Guid.NewGuid().ToString(@"N").Substring(0, 8));
			folder.Create();
			File.WriteAllText(folder.CombineFile(ItemFileName).FullName, JsonConvert.SerializeObject(item, Formatting.Indented), Encoding.UTF8);
			item.LoadedFromFolder = folder;
			return folder;
		}
	}
}
