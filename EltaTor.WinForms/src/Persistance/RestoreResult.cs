namespace EltaTor.WinForms.Persistance
{
	/// <summary>
	/// What a restore did.
	/// </summary>
	public class RestoreResult
	{
		public static readonly RestoreResult Empty = new RestoreResult(false);

		public RestoreResult(bool didMoveForm)
		{
			DidMoveForm = didMoveForm;
		}

		/// <summary>True when stored bounds were applied; false when nothing was stored.</summary>
		public bool DidMoveForm { get; }
	}
}
