/*
 * Creates Transition objects that share an acceleration transition type built with DefaultDelay.
 * It can optionally subscribe a completion handler, which is then run synchronously through
 * FormHelper against the active form. The Add extension forwards to transition.add and returns the
 * same transition so calls can be chained.
 */
using System;
using System.Windows.Forms;
using Transitions;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link
{
	public static class TransitionHelper
	{
		public enum AnimationType
		{
			Animate,
			Off
		}

		private const int DefaultDelay = 150;

		private static ITransitionType CreateDefaulTransitionType()
		{
			return new TransitionType_Acceleration(TransitionHelper.DefaultDelay);
		}

		public static Transition CreateDefaultTransition()
		{
			return new Transition(TransitionHelper.CreateDefaulTransitionType());
		}

		public static Transition CreateExpandCollapseTransition(EventHandler<Transition.Args> completedHandler = null)
		{
			Transition result = TransitionHelper.CreateDefaultTransition();

			// With a null handler the transition gets no completion subscription at all.
			if (completedHandler != null)
			{
				result.TransitionCompletedEvent += (sender, e) =>
					FormHelper.SyncOrAsyncInvoke(
						Form.ActiveForm,
						AsyncMode.Synchronous,
						() => completedHandler(sender, e));
			}

			return result;
		}

		public static Transition Add(
			this Transition transition,
			object target,
			string propertyName,
			object destinationValue)
		{
			transition.add(target, propertyName, destinationValue);
			return transition;
		}
	}
}
