namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading
{
	using System;

	/// <summary>Runs an action when disposed (at the end of a using block).</summary>
	public sealed class GenericDisposer : IDisposable
	{
		private Action _action;

		public GenericDisposer(Action action)
		{
			_action = action;
		}

		public void Dispose()
		{
			var action = _action;
			_action = null;
			action?.Invoke();
		}
	}
}
