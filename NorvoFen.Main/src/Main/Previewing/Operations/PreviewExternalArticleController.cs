/*
 * Stores the IUpdateUI owner passed to its constructor and has no other members.
 */
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewExternalArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewExternalArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}
	}
}
