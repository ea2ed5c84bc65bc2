/*
 * Filters repeated browser AppCommand events. CheckAllow records every allowed command with its
 * call time. It rejects a command that equals a recorded one in name and in all parameter values
 * if that record is less than 500 ms old. Records are replaced, never expired, so the list holds
 * one entry per distinct command until Clear is called.
 */
namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeGui.ExtendedWebBrowser;

	internal class AppCommandDoubleCallProtector
	{
		private class AppCommandEventArgsWrapper
		{
			public AppCommandEventArgsWrapper(AppCommandEventArgs args)
			{
				this.Args = args;
				this.CallTime = DateTime.Now;
			}

			public DateTime CallTime { get; private set; }
			public AppCommandEventArgs Args { get; private set; }
		}

		private const int DeltaIgnoreMilliseconds = 500;
		private readonly List<AppCommandEventArgsWrapper> _recent = new List<AppCommandEventArgsWrapper>();

		/// <summary>
		/// Vergisst alle bisher prozessierten Tasten.
		/// </summary>
		public void Clear()
		{
			this._recent.Clear();
		}

		/// <summary>
		/// Überprüft, ob das Event anhand seiner Parameter bereits in ähnlicher Form aufgerufen wurde 
		/// und dies weniger als x Millisekunden her ist.
		/// </summary>
		/// <param name="args">Parameter des AppCommand-Events</param>
		/// <returns>True, wenn dieses Event nicht schon mal mit gleichen Argumenten ausgelöst wurde.</returns>
		public bool CheckAllow(AppCommandEventArgs args)
		{
			// The call time is taken here with DateTime.Now, at the moment the event is checked.
			var wrappedEventArgs = new AppCommandEventArgsWrapper(args);
			AppCommandEventArgsWrapper recent = this.getRecent(wrappedEventArgs);

			if (recent == null)
			{
				// Not recently executed.
				this._recent.Add(wrappedEventArgs);
				return true;
			}
			else
			{
				double deltaMilliseconds = (wrappedEventArgs.CallTime - recent.CallTime).TotalMilliseconds;

				// For example, the same command at 0 ms and again at 300 ms is rejected, because
				// 300 < 500. The record keeps its 0 ms time, so a call at 600 ms is allowed and
				// replaces it. Math.Abs also covers a clock that was set back.
				if (Math.Abs(deltaMilliseconds) < DeltaIgnoreMilliseconds)
				{
					return false;
				}
				else
				{
					// Remove old, add new
					this._recent.Remove(recent);
					this._recent.Add(wrappedEventArgs);
					return true;
				}
			}
		}

		/// <summary>
		/// Two commands are equal when their names and parameter counts match and the values under
		/// the keys "0" to Count-1 are equal. Matches are replaced in CheckAllow, so at most one
		/// record exists per distinct command, and the first match is the only one.
		/// </summary>
		private AppCommandEventArgsWrapper getRecent(AppCommandEventArgsWrapper w)
		{
			foreach (AppCommandEventArgsWrapper e in this._recent)
			{
				if (e.Args.CommandName == w.Args.CommandName &&
				    e.Args.CommandParameters.Count == w.Args.CommandParameters.Count)
				{
					bool same = true;

					for (int i = 0; i < e.Args.CommandParameters.Count; i++)
					{
						string existingParam = e.Args.CommandParameters[i.ToString()];
						string newParam = w.Args.CommandParameters[i.ToString()];

						if (existingParam != newParam)
						{
							same = false;
							break;
						}
					}
					if (same)
					{
						return e;
					}
				}
			}

			return null;
		}
	}
}
