using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineHelper
{
	/// <summary>
	/// A helper class which allows the usage of one-shot timers in an easy way
	/// </summary>
	public class OneShotTimerController : IDisposable
	{
		#region Member Variables

		private readonly List<Timer> _timers = new List<Timer>();

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// The finalizer disposes Windows Forms timers on the finalizer thread, which is not the UI
		/// thread they were made on.
		/// </summary>
		~OneShotTimerController()
		{
			doDispose();
		}

		#endregion

		#region Operations

		/// <summary>
		/// Executes the given action after the given delay.
		/// </summary>
		/// <param name="uniqueID">Unique (typically per action per instance) identifier of timer.</param>
		/// <param name="delayMilliSeconds">The delay in ms.</param>
		/// <param name="finishAction">The action to execute.</param>
		public void RunDelayed(int uniqueID, int delayMilliSeconds, Action finishAction)
		{
			// Any pending timer with the same ID is cancelled first, so repeated calls only run
			// the last action, as in delaying a search while typing.
			Stop(uniqueID);

			// A zero or negative delay runs the action at once, on the calling thread and before
			// this method returns.
			if (delayMilliSeconds <= 0)
			{
				finishAction();
				return;
			}

			var oneShotTimer = new Timer { Tag = uniqueID, Interval = delayMilliSeconds };
			oneShotTimer.Tick += delegate
			                     {
				                     // The timer is stopped before the action so it fires only
				                     // once, but it stays in the list until it is stopped by ID or
				                     // disposed.
				                     oneShotTimer.Stop();
				                     finishAction();
			                     };

			_timers.Add(oneShotTimer);
			oneShotTimer.Start();
		}

		public void Stop(int uniqueID)
		{
			// The matches are copied into an array first because disposing them removes them from
			// the list being searched.
			IEnumerable<Timer> found = findTimerByUnique(uniqueID);
			foreach (Timer timer in found)
			{
				checkDisposeExisting(timer);
			}
		}

		private void checkDisposeExisting(Timer existing)
		{
			if (existing != null)
			{
				existing.Stop();
				_timers.Remove(existing);
				existing.Dispose();
			}
		}

		private IEnumerable<Timer> findTimerByUnique(int uniqueID)
		{
			return _timers.Where(t =>
				{
					object tag = t.Tag;
					// Only timers tagged with an int ID can match; any other tag never matches.
					if (tag is int)
					{
						var id = (int)tag;
						return id == uniqueID;
					}

					return false;
				}).ToArray();
		}

		#endregion

		#region IDisposable Members

		void IDisposable.Dispose()
		{
			// the finalizer will be removed when calling dispose, so we have to do our job
			doDispose();

			// the finalizer will never called
			GC.SuppressFinalize(this);
		}

		#endregion

		private void doDispose()
		{
			if (_timers != null)
			{
				for (int i = 0; i < _timers.Count; i++)
				{
					Timer current = _timers[i];
					if (current != null)
					{
						current.Stop();
						current.Dispose();
						// Disposed entries are set to null instead of being removed, so the list
						// keeps its length and the loop index stays valid.
						_timers[i] = null;
					}
				}
			}
		}
	}
}
