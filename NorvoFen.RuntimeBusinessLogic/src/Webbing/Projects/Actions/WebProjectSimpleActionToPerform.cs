namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Actions
{
	using EltaTor.Common.IO;

	/// <summary>What the foreground step before an action found; <see cref="Continue"/> false stops the action.</summary>
	public class ForegroundThreadBeforeActionResult
	{
		public bool Continue { get; set; } = true;

		/// <summary>What the step hands to the background step (e.g. a chosen folder).</summary>
		public object Tag { get; set; }
	}

	/// <summary>What the background step of an action did.</summary>
	public class BackgroundThreadActionResult
	{
		public object Tag { get; set; }
	}

	public delegate ForegroundThreadBeforeActionResult ForegroundThreadBeforeAction(WebProjectSimpleActionToPerform action);

	public delegate BackgroundThreadActionResult BackgroundThreadAction(ForegroundThreadBeforeActionResult beforeResult, WebProject project, Cancelable cancelable);

	public delegate void ForegroundThreadAfterAction(BackgroundThreadActionResult backgroundResult, ForegroundThreadBeforeActionResult beforeResult, WebProject project);

	/// <summary>
	/// An action on a project that the user picks from a list (e.g. of the options dialog): an
	/// optional step on the UI thread before, one in the background, and one on the UI thread after.
	/// </summary>
	public class WebProjectSimpleActionToPerform
	{
		private readonly ForegroundThreadBeforeAction _foregroundBefore;
		private readonly BackgroundThreadAction _background;
		private readonly ForegroundThreadAfterAction _foregroundAfter;
		private BackgroundThreadActionResult _backgroundResult;

		public WebProjectSimpleActionToPerform(
			WebProject project,
			string name,
			string description,
			ForegroundThreadBeforeAction foregroundBefore,
			BackgroundThreadAction background,
			ForegroundThreadAfterAction foregroundAfter,
			bool needConfirm,
			bool showProgress)
		{
			Project = project;
			Name = name;
			Description = description;
			_foregroundBefore = foregroundBefore;
			_background = background;
			_foregroundAfter = foregroundAfter;
			NeedConfirm = needConfirm;
			ShowProgress = showProgress;
		}

		public WebProject Project { get; }

		public string Name { get; }

		public string Description { get; }

		/// <summary>Whether the user is asked before the action runs.</summary>
		public bool NeedConfirm { get; }

		/// <summary>Whether a progress window shows while the background step runs.</summary>
		public bool ShowProgress { get; }

		/// <summary>How the progress window lets the user cancel (a value of the GUI's cancellation modes); null for its default.</summary>
		public object CancellationMode { get; set; }

		public bool HasBackgroundAction => _background != null;

		/// <summary>The result of the step before; null before it ran or when there is none.</summary>
		public ForegroundThreadBeforeActionResult ForegroundBeforeResult { get; private set; }

		public void ExecuteForegroundBeforeAction()
		{
			_backgroundResult = null;
			ForegroundBeforeResult = _foregroundBefore?.Invoke(this);
		}

		public void ExecuteBackgroundAction(Cancelable cancelable)
		{
			_backgroundResult = _background?.Invoke(ForegroundBeforeResult ?? new ForegroundThreadBeforeActionResult(), Project, cancelable);
		}

		public void ExecuteForegroundAfterAction()
		{
			_foregroundAfter?.Invoke(_backgroundResult, ForegroundBeforeResult, Project);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
