namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The events of a project that outlive one open project: a host moves them from the closed
	/// project to the next one (<see cref="Assign"/>).
	/// </summary>
	public sealed class WebProjectEvents
	{
		/// <summary>
		/// Asked when a project opens, on the open project; a handler forbids it by throwing or by
		/// setting Success to false.
		/// </summary>
		public WebProjectEvent<WebProjectCheckOpenEventArgs> CheckOpen { get; } = new WebProjectEvent<WebProjectCheckOpenEventArgs>();

		/// <summary>After a project has opened.</summary>
		public WebProjectEvent<EventArgs> Loaded { get; } = new WebProjectEvent<EventArgs>();

		/// <summary>Before an open project closes.</summary>
		public WebProjectEvent<EventArgs> Closing { get; } = new WebProjectEvent<EventArgs>();

		/// <summary>After a project has closed.</summary>
		public WebProjectEvent<EventArgs> Closed { get; } = new WebProjectEvent<EventArgs>();

		/// <summary>Takes over the handlers of another project's events.</summary>
		public void Assign(WebProjectEvents events)
		{
			if (events == null || ReferenceEquals(events, this))
			{
				return;
			}

			CheckOpen.Assign(events.CheckOpen);
			Loaded.Assign(events.Loaded);
			Closing.Assign(events.Closing);
			Closed.Assign(events.Closed);
		}
	}

	/// <summary>A list of handlers of one project event.</summary>
	public sealed class WebProjectEvent<T> where T : EventArgs
	{
		private readonly List<EventHandler<T>> _handlers = new List<EventHandler<T>>();

		/// <summary>
		/// Adds a handler; with <paramref name="replaceExisting"/> the same handler added before is
		/// replaced, so adding it again (the host and its main window each bind theirs) keeps one.
		/// </summary>
		public void Add(EventHandler<T> handler, bool replaceExisting = false)
		{
			lock (_handlers)
			{
				if (replaceExisting)
				{
					_handlers.Remove(handler);
				}

				_handlers.Add(handler);
			}
		}

		public void Remove(EventHandler<T> handler)
		{
			lock (_handlers)
			{
				_handlers.Remove(handler);
			}
		}

		public void Raise(object sender, T args)
		{
			EventHandler<T>[] handlers;
			lock (_handlers)
			{
				handlers = _handlers.ToArray();
			}

			foreach (var handler in handlers)
			{
				handler(sender, args);
			}
		}

		internal void Assign(WebProjectEvent<T> other)
		{
			lock (_handlers)
			{
				_handlers.Clear();
				_handlers.AddRange(other._handlers);
			}
		}
	}

	public sealed class WebProjectCheckOpenEventArgs : EventArgs
	{
		public WebProjectCheckOpenEventArgs(string baseFolderPath)
		{
			BaseFolderPath = baseFolderPath;
		}

		/// <summary>The folder of the project that is to open.</summary>
		public string BaseFolderPath { get; }

		/// <summary>Whether the project may open; true unless a handler says otherwise.</summary>
		public bool Success { get; set; } = true;
	}

	/// <summary>Thrown when a handler of <see cref="WebProjectEvents.CheckOpen"/> forbids to open a project.</summary>
	[Serializable]
	public class ProjectLoadForbiddenException : Exception
	{
		public ProjectLoadForbiddenException(string message)
			: base(message)
		{
		}
	}
}
