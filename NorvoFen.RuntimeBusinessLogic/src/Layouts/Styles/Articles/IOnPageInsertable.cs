namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	/// <summary>What the user can insert on a page: an article style or an article group.</summary>
	public interface IOnPageInsertable
	{
		string Name { get; }

		/// <summary>Inserted at once, without the edit dialog.</summary>
		bool FastInserts { get; }
	}
}
