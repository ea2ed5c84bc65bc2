namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud
{
	using System.Windows.Forms;
	using ZetaLongPaths;

	/// <summary>Lets the user choose the folder the backups go to (a local folder or one a cloud storage synchronizes).</summary>
	public sealed class FolderSelector
	{
		private readonly IWin32Window _owner;
		private readonly string _initialFolderPath;

		public FolderSelector(IWin32Window owner, string initialFolderPath)
		{
			_owner = owner;
			_initialFolderPath = initialFolderPath;
		}

		/// <summary>The chosen folder; null before one was chosen.</summary>
		public ZlpDirectoryInfo FolderPath { get; private set; }

		public DialogResult ShowDialog()
		{
			using (var dialog = new FolderBrowserDialog { ShowNewFolderButton = true, SelectedPath = _initialFolderPath ?? string.Empty })
			{
				var result = dialog.ShowDialog(_owner);
				if (result == DialogResult.OK)
				{
					FolderPath = new ZlpDirectoryInfo(dialog.SelectedPath);
				}

				return result;
			}
		}
	}
}
