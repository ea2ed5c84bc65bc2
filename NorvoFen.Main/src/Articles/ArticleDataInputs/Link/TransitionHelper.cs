/*
 * Creates Transition objects that use a 150 ms acceleration timing. The expand/collapse variant
 * can attach a completion handler, which is queued asynchronously through FormHelper onto
 * whichever form is active when the transition finishes. Add wraps the library's add call and
 * returns the transition for chaining.
 */
using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using Transitions;

namespace NorvoFen.Main.Articles.ArticleDataInputs.Link
{
	public static class TransitionHelper
	{
		public enum AnimationType
		{
			Animate,
			Off
		}

		private const int DefaultDelay = 150; // https://www.nngroup.com/articles/animation-duration/

		private static ITransitionType CreateDefaulTransitionType()
		{
			return new TransitionType_Acceleration(DefaultDelay);
		}

		public static Transition CreateDefaultTransition()
		{
			return new Transition(CreateDefaulTransitionType());
		}

		public static Transition CreateExpandCollapseTransition(EventHandler<Transition.Args> completedHandler = null)
		{
			Transition transition = CreateDefaultTransition();
			if (completedHandler != null) {
				transition.TransitionCompletedEvent += (sender, e) => {
					Form form = Form.ActiveForm;
					FormHelper.SyncOrAsyncInvoke(form, AsyncMode.Async, () => {
						completedHandler(sender, e);
					});
				};
			}
			return transition;
		}

		/// <summary>
		/// Allows chains such as CreateDefaultTransition().Add(panel, "Height", 100).Add(panel,
		/// "Width", 200).
		/// </summary>
		public static Transition Add(this Transition transition, object target, string propertyName, object destinationValue)
		{
			transition.add(target, propertyName, destinationValue);
			return transition;
		}
	}

}
