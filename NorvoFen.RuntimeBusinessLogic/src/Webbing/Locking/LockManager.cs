namespace NorvoFen.RuntimeBusinessLogic.Webbing.Locking
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Locks single elements of a project (an asset, an article ...) while they are edited or
	/// deleted, so that a second edit of the same element (e.g. an external editor that still
	/// has it open) is refused with a <see cref="LockException"/> instead of overwriting it.
	/// Two objects are the same element when they are of the same type and have the same ID.
	/// </summary>
	public class LockManager
	{
		private readonly WebProject _project;
		private readonly List<object> _lockedElements = new List<object>();

		public LockManager(WebProject project)
		{
			_project = project;
		}

		/// <summary>Locks the element until the returned guard is disposed (or reset); throws when it is locked already.</summary>
		public LockGuard Lock(object element)
		{
			if (element == null) throw new ArgumentNullException(nameof(element));

			lock (_lockedElements)
			{
				if (findLocked(element) != null)
				{
					throw new LockException(string.Format(
						@"„{0}“ is being edited at the moment. Please finish that editing first and try again.",
						getName(element)));
				}

				_lockedElements.Add(element);
			}

			return new LockGuard(this, element);
		}

		public bool IsLocked(object element)
		{
			lock (_lockedElements)
			{
				return element != null && findLocked(element) != null;
			}
		}

		internal void Release(object element)
		{
			lock (_lockedElements)
			{
				_lockedElements.Remove(element);
			}
		}

		private object findLocked(object element)
		{
			foreach (var locked in _lockedElements)
			{
				if (ReferenceEquals(locked, element))
				{
					return locked;
				}

				if (locked.GetType() == element.GetType())
				{
					var id = getID(element);
					if (id != null && Equals(id, getID(locked)))
					{
						return locked;
					}
				}
			}

			return null;
		}

		private static object getID(object element)
		{
			var property = element.GetType().GetProperty(@"ID", BindingFlags.Public | BindingFlags.Instance);
			var id = property?.GetValue(element);

			// A new element (ID 0) is not yet the same as any other.
			return id == null || id is int i && i <= 0 || id is Guid g && g == Guid.Empty ? null : id;
		}

		private static string getName(object element)
		{
			var property = element.GetType().GetProperty(@"Name", BindingFlags.Public | BindingFlags.Instance);
			var name = property?.GetValue(element) as string;
			return string.IsNullOrEmpty(name) ? element.ToString() : name;
		}
	}
}
