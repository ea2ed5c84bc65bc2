namespace NorvoFen.RuntimeGui.MiscTools
{
	using System;
	using System.Windows.Forms;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;

	/// <summary>
	/// Tells how an exception is shown to the user: a <see cref="MessageBoxException"/> anywhere
	/// in it (also wrapped) as a plain message box.
	/// </summary>
	public static class MessageExceptionBoxHelper
	{
		public static bool IsMessageBoxPossible(this Exception exception)
		{
			return find<MessageBoxException>(exception) != null;
		}

		public static void ExtractMessageBoxInfos(this Exception exception, out MessageBoxIcon icon, out MessageBoxButtons buttons, out string message)
		{
			ExtractMessageBoxInfos(exception, out icon, out buttons, out message, out _);
		}

		public static void ExtractMessageBoxInfos(this Exception exception, out MessageBoxIcon icon, out MessageBoxButtons buttons, out string message, out bool overrideMainFormIsOwner)
		{
			var mbe = find<MessageBoxException>(exception);
			if (mbe != null)
			{
				icon = mbe.Icon;
				buttons = mbe.Buttons;
				message = mbe.Message;
				overrideMainFormIsOwner = mbe.OverrideMainFormIsOwner;
			}
			else
			{
				icon = MessageBoxIcon.Error;
				buttons = MessageBoxButtons.OK;
				message = exception?.Message;
				overrideMainFormIsOwner = false;
			}
		}

		/// <summary>
		/// True when the project could not be upgraded because its layout is none of the known
		/// layouts (an individual layout), so the user has to convert it by hand.
		/// </summary>
		public static bool MustUpgradeManually(this Exception exception)
		{
			return find<LayoutNotFoundException>(exception) != null;
		}

		private static T find<T>(Exception exception) where T : Exception
		{
			while (exception != null)
			{
				if (exception is T found) return found;

				if (exception is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
				{
					exception = aggregate.InnerExceptions[0];
				}
				else
				{
					exception = exception.InnerException;
				}
			}

			return null;
		}
	}
}
