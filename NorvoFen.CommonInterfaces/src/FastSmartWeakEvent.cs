namespace NorvoFen.CommonInterfaces
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;

	/// <summary>
	/// An event that holds its handlers' targets weakly, so a subscriber (e.g. a form) that is
	/// gone no longer receives it and is not kept alive by it. A handler added with
	/// keepAlive (e.g. a lambda that nothing else references) is held strongly.
	/// </summary>
	public sealed class FastSmartWeakEvent<T> where T : Delegate
	{
		private readonly List<Entry> _entries = new List<Entry>();

		public void Add(T handler)
		{
			Add(handler, false);
		}

		public void Add(T handler, bool keepAlive)
		{
			if (handler == null) return;

			lock (_entries)
			{
				foreach (var d in handler.GetInvocationList())
				{
					_entries.Add(keepAlive || d.Target == null
						? new Entry { Strong = d, Method = d.Method }
						: new Entry { Weak = new WeakReference(d.Target), Method = d.Method });
				}
			}
		}

		public void Remove(T handler)
		{
			if (handler == null) return;

			lock (_entries)
			{
				foreach (var d in handler.GetInvocationList())
				{
					var index = _entries.FindIndex(e => e.Method == d.Method && ReferenceEquals(e.Target, d.Target));
					if (index >= 0) _entries.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Calls every handler whose target is still alive and drops the others.
		/// </summary>
		public void Raise(object sender, EventArgs e)
		{
			var toCall = new List<KeyValuePair<object, Entry>>();
			lock (_entries)
			{
				_entries.RemoveAll(entry => entry.Weak != null && !entry.Weak.IsAlive);
				foreach (var entry in _entries)
				{
					var target = entry.Target;
					if (entry.Weak == null || target != null)
					{
						toCall.Add(new KeyValuePair<object, Entry>(target, entry));
					}
				}
			}

			foreach (var pair in toCall)
			{
				if (pair.Value.Strong != null)
				{
					pair.Value.Strong.DynamicInvoke(sender, e);
				}
				else
				{
					try
					{
						pair.Value.Method.Invoke(pair.Key, new[] { sender, e });
					}
					catch (TargetInvocationException x) when (x.InnerException != null)
					{
						throw x.InnerException;
					}
				}
			}
		}

		private sealed class Entry
		{
			public Delegate Strong;
			public WeakReference Weak;
			public MethodInfo Method;

			public object Target => Strong != null ? Strong.Target : Weak.Target;
		}
	}
}
