/*
 * Routes commands through a tree of registered targets that mirrors the Windows Forms control
 * hierarchy. AddTarget and RemoveTarget keep a flat list of holders. rebuildTree then rebuilds the
 * whole tree from that list: a target with no registered ancestor becomes a root, and every other
 * target hangs under its nearest registered ancestor. Focus events and the main-form search choose
 * the focused holder and its node. IsCommandEnabled and ExecuteCommand start at that node and walk
 * through siblings, suggested targets and parents until a target returns ResultFinished. UI
 * refreshes are deferred through a dirty flag that Application.Idle consumes, and they can be
 * suspended through PauseAllIdleProcessing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.Code.CommandRouting.Core
{
	/// <summary>
	/// Meant for a using block: constructing it forces idle processing off, and disposing or
	/// finalizing it restores the value that was in effect before construction, so nested pausers
	/// unwind in reverse order.
	/// </summary>
	internal sealed class UICommandRoutingIdlePauser : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this captures the flag before the
		/// constructor sets it to true.
		/// </summary>
		private readonly bool
			_p = UICommandRoutingEngine.Current.PauseAllIdleProcessing;

		public UICommandRoutingIdlePauser()
		{
			UICommandRoutingEngine.Current.PauseAllIdleProcessing = true;
		}

		~UICommandRoutingIdlePauser()
		{
			doDispose();
		}

		#region IDisposable Members

		/// <summary>
		/// Suppressing finalization means the restore runs once; otherwise the finalizer would
		/// restore the old value again later and could cancel a pause started afterwards.
		/// </summary>
		void IDisposable.Dispose()
		{
			GC.SuppressFinalize(this);
			doDispose();
		}

		#endregion

		private void doDispose()
		{
			UICommandRoutingEngine.Current.PauseAllIdleProcessing = this._p;
		}
	}
	public sealed class UICommandRoutingEngine
	{
		/// <summary>
		/// Held as a long so Interlocked.Read and Exchange can be used; 0 means not paused, and any
		/// other value means paused.
		/// </summary>
		private long _pauseAllIdleProcessing = 0;
		private static UICommandRoutingEngine _current;

		/// <summary>
		/// Lazily created singleton; the private constructor subscribes to Application.Idle during
		/// this first access.
		/// </summary>
		public static UICommandRoutingEngine Current
		{
			get
			{
				if (_current == null)
					_current = new UICommandRoutingEngine();
				return _current;
			}
		}

		public event EventHandler StateDirty;

		/// <summary>
		/// Subscribers are told first, then the UI is marked for refresh on the next idle pass.
		/// </summary>
		public void NotifyStateDirty()
		{
			if (StateDirty != null)
				StateDirty(this, EventArgs.Empty);
			NotifyNeedUpdateUI();
		}

		/// <summary>
		/// Only sets the flag; applicationIdle does the refresh and clears the flag.
		/// </summary>
		public void NotifyNeedUpdateUI()
		{
			this._needUpdateUI = true;
		}

		/// <summary>
		/// With true, the refresh runs now, though doPerformUpdateUI still honours the pause; the
		/// dirty flag is left as it was.
		/// </summary>
		public void NotifyNeedUpdateUI(bool immediatelyRequired)
		{
			if (immediatelyRequired)
				doPerformUpdateUI();
			else
				NotifyNeedUpdateUI();
		}

		/// <summary>
		/// RemoveTarget runs first because holders compare by target, so adding the same target
		/// twice replaces its entry and unhooks the earlier focus handlers instead of doubling
		/// them.
		/// </summary>
		public void AddTarget(IUICommandRoutingTarget target)
		{
			if (target != null)
			{
				RemoveTarget(target);

				_targetsList.Add(new UICommandRoutingTargetHolder(target, this));
				// The tree must be rebuilt before the focus update, because calcCurrentFocusedNode
				// throws when the focused holder has no node.
				rebuildTree();

				if (target.ObservableControl != null)
				{
					target.ObservableControl.GotFocus += uiCommandRoutingEngineGotFocus;
					target.ObservableControl.LostFocus += uiCommandRoutingEngineLostFocus;
					target.ObservableControl.HandleDestroyed += uiCommandRoutingEngineHandleDestroyed;
					// ParentChanged is hooked on the control and on each ancestor it has now, so
					// moving any of them rebuilds the tree.
					wireParentChangedEvents(target.ObservableControl);
				}

				updateCurrentFocusState();
			}
		}

		public bool IsCommandEnabled(UICommand command)
		{
			return
				IsCommandEnabled(command, UICommandArgs.Empty);
		}

		/// <summary>
		/// result starts false; each visited target may change it through ref, and later targets
		/// can overwrite it unless one returns ResultFinished. If no node is focused, nothing is
		/// visited and the answer is false.
		/// </summary>
		public bool IsCommandEnabled(UICommand command, UICommandArgs args)
		{
			var result = false;
			var context = new CommandRoutingContext();
			performCoreRouting<object>(context,
			                   (target, targetArguments) =>
			                   target.Target.CheckCommandEnabled(ref result, command, args), null);
			return result;
		}

		public void ExecuteCommand(UICommand command)
		{
			ExecuteCommand(command, UICommandArgs.Empty);
		}

		/// <summary>
		/// A UI refresh is scheduled only when some target reports the command as finished.
		/// </summary>
		public void ExecuteCommand(UICommand command, UICommandArgs args)
		{
			var context = new CommandRoutingContext();
			performCoreRouting<object>(context,
			                   (target, targetArguments) =>
			                       {
			                           var commandResultInformation
			                               = target.Target.ExecuteCommand(command, args);
			                           if (commandResultInformation.CommandResult == UICommandResult.ResultFinished)
			                           {
			                               NotifyNeedUpdateUI();
			                           }
			                           return commandResultInformation;
			                       }, null);
		}

		/// <summary>
		/// Every registered target is refreshed, not only the focused one, and nothing is refreshed
		/// while idle processing is paused.
		/// </summary>
		private void doPerformUpdateUI()
		{
			Trace.WriteLine("Before updating UI.");
			dumpTargetTree();
			if (!PauseAllIdleProcessing)
			{
				foreach (var target in _targetsList)
					target.Target.PerformUpdateUI(null);
			}
			Trace.WriteLine("After updating UI.");
			dumpTargetTree();
		}

		#region Command routing

		/// <summary>
		/// The generic argument passes through untouched; both callers route with null.
		/// </summary>
		private delegate UICommandResultInformation PerformCoreRoutingAction<in T>
			(UICommandRoutingTargetHolder target, T targetArgs);

		/// <summary>
		/// One context per routing call. It records the targets whose node has been entered, so a
		/// suggestion or parent climb that comes back to one of them returns ContinueRouting
		/// instead of looping.
		/// </summary>
		private class CommandRoutingContext
		{
			private readonly Set<IUICommandRoutingTarget>
				_visitedTargets = new Set<IUICommandRoutingTarget>();

			public void AddVisitedTarget(IUICommandRoutingTarget target)
			{
				_visitedTargets.Add(target);
			}

			public bool HasVisitedTarget(IUICommandRoutingTarget target)
			{
				return _visitedTargets.Contains(target);
			}
		}

		private void performCoreRouting<T>(CommandRoutingContext context, 
			PerformCoreRoutingAction<T> action, T args)
		{
			doPerformCoreRouting(context, currentFocusedNode, action, args);
		}

		/// <summary>
		/// Example: with focus on C, where C is under B and B is under A, the order is C, then C's
		/// siblings (each of which may redirect to a suggested target routed recursively with the
		/// same context), then B and its siblings, then A. A null node or a node without data ends
		/// the walk with ContinueRouting.
		/// </summary>
		private UICommandResultInformation doPerformCoreRouting<T>
			(CommandRoutingContext context, INode<UICommandRoutingTargetHolder> focusedNode, 
			PerformCoreRoutingAction<T> action, T args)
		{
			if (focusedNode == null || focusedNode.Data == null)
				return new UICommandResultInformation(UICommandResult.ContinueRouting);

			if (context.HasVisitedTarget(focusedNode.Data.Target))
				return new UICommandResultInformation(UICommandResult.ContinueRouting);
			context.AddVisitedTarget(focusedNode.Data.Target);

			var actionResult = action(focusedNode.Data, args);

			if (actionResult.CommandResult == UICommandResult.ResultFinished)
				return actionResult;

			// Siblings are called directly and are not recorded in the context; only nodes entered
			// through recursion are marked visited.
			foreach (var node in focusedNode.Parent.Nodes)
			{
				if (node != focusedNode)
				{
					actionResult = action(node.Data, args);
					if (actionResult.CommandResult == UICommandResult.ResultFinished)
						return actionResult;

					// A target that did not finish can name another target; its node is located in
					// the tree and routed as if it had focus.
					var suggestedTarget = actionResult.ContinueTargetSuggestion;
					if (suggestedTarget != null)
					{
						var suggestedNode = locateNode(suggestedTarget);
						if (suggestedNode != null)
						{
							var result =
								doPerformCoreRouting(context, suggestedNode, action, args);
							if (result.CommandResult == UICommandResult.ResultFinished)
								return result;
						}
					}
				}
			}

			return doPerformCoreRouting(context, focusedNode.Parent, action, args);
		}

		/// <summary>
		/// This compares interface references, while holder equality uses the target's Equals.
		/// </summary>
		private INode<UICommandRoutingTargetHolder> locateNode(IUICommandRoutingTarget target)
		{
			return _targetsTree.Find(x => x.Target == target);
		}

		#endregion

		public bool PauseAllIdleProcessing
		{
			// Reads and writes are atomic, so a pauser finalized on the finalizer thread can
			// restore the value.
			get { return System.Threading.Interlocked.Read(ref _pauseAllIdleProcessing) != 0; }
			set { System.Threading.Interlocked.Exchange(ref _pauseAllIdleProcessing, value ? 1 : 0); }
		}

		/// <summary>
		/// The flat list is the source of truth; the tree is always rebuilt from it as a whole.
		/// </summary>
		private readonly List<UICommandRoutingTargetHolder>
			_targetsList = new List<UICommandRoutingTargetHolder>();

		private readonly ITree<UICommandRoutingTargetHolder>
			_targetsTree = Zeta.EnterpriseLibrary.Common.Collections.NodeTree<UICommandRoutingTargetHolder>.NewTree();

		/// <summary>
		/// Starts true so the first idle pass refreshes every target.
		/// </summary>
		private bool _needUpdateUI = true;
		private UICommandRoutingTargetHolder
			_currentFocusedTarget;

		private INode<UICommandRoutingTargetHolder>
			_currentFocusedNode;

		private UICommandRoutingEngine()
		{
			Application.Idle += applicationIdle;
		}

		private void applicationIdle(object sender, EventArgs e)
		{
			// The flag is cleared only when not paused, so a request made during a pause waits
			// until the pause ends.
			if (!PauseAllIdleProcessing && _needUpdateUI)
			{
				_needUpdateUI = false;
				doPerformUpdateUI();
			}
		}

		/// <summary>
		/// Runs the same path as a real GotFocus, including the immediate refresh of a registered
		/// control.
		/// </summary>
		public void SetCurrentFocusedControl(Control control)
		{
			uiCommandRoutingEngineGotFocus(control, EventArgs.Empty);
		}

		private void uiCommandRoutingEngineGotFocus(object sender, EventArgs e)
		{
			NotifyNeedUpdateUI();

			// Focus moves to the nearest ancestor that implements the interface; the refresh below
			// only happens when the sender itself is registered.
			updateCurrentFocusState(sender as Control);
			var tHolder = lookupTarget(sender as Control);
			if (!PauseAllIdleProcessing && tHolder != null && tHolder.Target != null)
				tHolder.Target.PerformUpdateUI(null);
		}

		private void uiCommandRoutingEngineLostFocus(object sender, System.EventArgs e)
		{
			NotifyNeedUpdateUI();

			// After losing focus, the control that lost it, or its nearest target ancestor, is
			// still recorded as focused.
			updateCurrentFocusState(sender as Control);
			if (!PauseAllIdleProcessing)
			{
				var tHolder = lookupTarget(sender as Control);
				tHolder.Target.PerformUpdateUI(null);
			}
		}

		private void wireParentChangedEvents(Control control)
		{
			while (control != null)
			{
				control.ParentChanged -= controlParentChanged;
				control.ParentChanged += controlParentChanged;
				control = control.Parent;
			}
		}

		private void unwireParentChangedEvents(Control control)
		{
			while (control != null)
			{
				control.ParentChanged -= controlParentChanged;
				control = control.Parent;
			}
		}

		private void controlParentChanged(object sender, EventArgs e)
		{
			rebuildTree();
		}

		/// <summary>
		/// Linear scan matching the exact observable control; ancestors are not considered.
		/// </summary>
		private UICommandRoutingTargetHolder lookupTarget(Control control)
		{
			foreach (var target in _targetsList)
			{
				if (target.Target.ObservableControl != null &&
					target.Target.ObservableControl == control)
					return target;
			}
			return null;
		}

		private void uiCommandRoutingEngineHandleDestroyed(object sender, EventArgs e)
		{
			// Every registered target whose observable control is the destroyed control is removed.
			var holder = lookupTarget(sender as Control);
			while (holder != null)
			{
				RemoveTarget(holder.Target);
				holder = lookupTarget(sender as Control);
			}
		}

		public void RemoveTarget(IUICommandRoutingTarget target)
		{
			if (target != null)
			{
				if (target.ObservableControl != null)
				{
					target.ObservableControl.GotFocus -= uiCommandRoutingEngineGotFocus;
					target.ObservableControl.LostFocus -= uiCommandRoutingEngineLostFocus;
					target.ObservableControl.HandleDestroyed -= uiCommandRoutingEngineHandleDestroyed;
					unwireParentChangedEvents(target.ObservableControl);
					foreach (var holder in _targetsList)
						if (!holder.Target.Equals(target) && holder.Target.ObservableControl != null)
							wireParentChangedEvents(holder.Target.ObservableControl);
				}

				// A fresh holder finds the stored one because holder equality compares targets.
				// The tree and focus are recomputed only if an entry was actually removed.
				if (_targetsList.Remove(new UICommandRoutingTargetHolder(target, this)))
				{
					rebuildTree();
					updateCurrentFocusState();
				}
			}
		}

		/// <summary>
		/// Recomputes focus from scratch by searching the main form. It does nothing when there is
		/// no host or no main form.
		/// </summary>
		private void updateCurrentFocusState()
		{
			if (MainHost.Current != null)
			{
				Trace.WriteLine("Before updating current focus state (simple).");
				dumpTargetTree();

				var mainForm = MainHost.Current.ApplicationContext.MainForm;
				if (mainForm != null)
				{
					UICommandRoutingTargetHolder target = null;
					doFindDeepestFocusedControlWithInterface(ref target, mainForm);

					currentFocusedTarget = target;
					calcCurrentFocusedNode();


					// A focused control that implements the interface but was never added is found
					// by the search but is absent from the list, which triggers this exception.
					if (target != null && !_targetsList.Contains(target))
					{
						var ex = new UICommandRoutingException(
							"Found target holder was not found in internal list during command routing.");
						ex.Data["Target tree"] = dumpTargetTree();
						throw ex;
					}


					Trace.WriteLine("After updating current focus state (simple).");
					dumpTargetTree();
				}
			}
		}

		/// <summary>
		/// Depth-first, first hit wins. A control qualifies if it is enabled, implements the
		/// interface, its observable control has no children, and IsFocused reports true. Otherwise
		/// its children are searched in order; a disabled control's children are still searched.
		/// Failing that, a form with an active control is chosen if the form itself is a registered
		/// observable control.
		/// </summary>
		private bool doFindDeepestFocusedControlWithInterface(
			ref UICommandRoutingTargetHolder interf, Control control)
		{
			if (control.Enabled && control is IUICommandRoutingTarget && 
				(control as IUICommandRoutingTarget).ObservableControl.Controls.Count <= 0 &&
				SolsaRel.Skinning.CustomUserControl.MyUserControl.IsFocused((control as IUICommandRoutingTarget).ObservableControl))
			{
				interf = new UICommandRoutingTargetHolder(control as IUICommandRoutingTarget, this);
				return true;
			}
			foreach (var cntrl in control.Controls)
			{
				if (doFindDeepestFocusedControlWithInterface(ref interf, cntrl as Control))
					return true;
			}
			var form = control as Form;
			if (form != null && form.ActiveControl != null)
			{
				foreach (var interfaceHolder in _targetsList)
				{
					if (interfaceHolder.Target.ObservableControl == control)
					{
						interf = interfaceHolder;
						return true;						
					}
				}
			}
			return false;
		}

		private void updateCurrentFocusState(Control control)
		{
			Trace.WriteLine($"Before updating current focus state for control '{control}'.");
			dumpTargetTree();

			// Climbs to the nearest ancestor implementing the interface; if none is found, focus
			// is cleared.
			while (control != null && !(control is IUICommandRoutingTarget))
				control = control.Parent;
			if (control != null)
			{
				currentFocusedTarget = new UICommandRoutingTargetHolder(control as IUICommandRoutingTarget, this);
				calcCurrentFocusedNode();
			}
			else
			{
				currentFocusedTarget = null;
				calcCurrentFocusedNode();
			}

			Trace.WriteLine($"After updating current focus state for control '{control}'.");
			dumpTargetTree();
		}

		/// <summary>
		/// Example: if form F, panel P inside F and grid G inside P are all registered, F becomes
		/// the root, P its child and G P's child, giving 3 nodes for 3 list entries. Any mismatch
		/// between those counts throws with a dump attached.
		/// </summary>
		private void rebuildTree()
		{
			Trace.WriteLine($"Before rebuilding tree.");
			dumpTargetTree();

			_targetsTree.Clear();

			foreach (var holder in _targetsList)
			{
				if (!holder.HasParentTargets)
				{
					var node = _targetsTree.AddChild(holder);
					doRebuildTree(holder, node);
				}
			}

			if (_targetsList.Count != _targetsTree.Count)
			{
				var ex = new UICommandRoutingException(
					"Target list size does not equal target tree items count during command routing.");
				ex.Data["Target tree"] = dumpTargetTree();
				throw ex;
			}


			Trace.WriteLine("After rebuilding tree.");
			dumpTargetTree();
		}

		/// <summary>
		/// DirectChildTargets scans the whole list for each node, so a rebuild grows quadratically
		/// with the number of targets.
		/// </summary>
		private static void doRebuildTree(UICommandRoutingTargetHolder parentTarget, INode<UICommandRoutingTargetHolder> parentNode)
		{
			foreach (var t in parentTarget.DirectChildTargets)
			{
				var node = parentNode.AddChild(t);
				doRebuildTree(t, node);
			}
		}

		private string doDumpTargetTree()
		{			
			return _targetsTree.ToStringRecursive(node =>
			    {
			        var focused = currentFocusedTarget == node.Data;
			        var visible = node.Data.Target.ObservableControl != null && node.Data.Target.ObservableControl.Visible;
			        // One line per node: a tab for each depth level, the node text, then markers
			        // for visibility and focus.
			        return string.Format(@"{0}{1} {2}{3}{4}", new string('\t', node.Depth), node,
			                             visible ? "[visible]" : string.Empty, focused ? "[FOCUSED]" : string.Empty,
			                             Environment.NewLine);
			    });
		}

		/// <summary>
		/// Maps the focused holder to its tree node by holder equality; it throws if the holder is
		/// missing from the tree.
		/// </summary>
		private void calcCurrentFocusedNode()
		{
			if (currentFocusedTarget == null)
			{
				currentFocusedNode = null;
				return;
			}

			// Holder == compares by target, so any holder for the focused target matches.
			var node = _targetsTree.Find(t => t == currentFocusedTarget);			
			if (node == null)
			{
				var ex = new UICommandRoutingException("Cannot determine focused element during command routing.");
				ex.Data["Target tree"] = dumpTargetTree();
				throw ex;
			}

			currentFocusedNode = node;
		}

		private UICommandRoutingTargetHolder
			currentFocusedTarget
		{
			get
			{
				return _currentFocusedTarget;
			}
			set
			{
				_currentFocusedTarget = value;
			}
		}

		private INode<UICommandRoutingTargetHolder>
			currentFocusedNode
		{
			get
			{
				return _currentFocusedNode;
			}
			set
			{
				_currentFocusedNode = value;
			}
		}

		/// <summary>
		/// The same text goes to Trace and is returned, so callers can attach it to exception Data.
		/// </summary>
		private string dumpTargetTree()
		{
			var sb = new StringBuilder();

			sb.AppendLine($"Current command routing target tree follows ({_targetsTree.Count} element(s)):");
			sb.AppendLine("------------");
			if (_targetsTree.Count > 0)
				sb.AppendLine(doDumpTargetTree().Trim());
			sb.AppendLine("------------");
			sb.AppendLine($"Finished dumping current command routing target tree. {_targetsTree.Count} element(s).");
			sb.AppendLine($"Focused target is '{(currentFocusedTarget == null ? "NULL" : currentFocusedTarget.ToString())}'{(currentFocusedTarget == null ? string.Empty : string.Format(" (focused={0})", SolsaRel.Skinning.CustomUserControl.MyUserControl.IsFocused((currentFocusedTarget.Target.ObservableControl))))}.");
			sb.AppendLine($"Focused node is '{(currentFocusedNode == null ? "NULL" : currentFocusedNode.ToString())}'{(currentFocusedNode == null ? string.Empty : string.Format(" (focused={0})", SolsaRel.Skinning.CustomUserControl.MyUserControl.IsFocused((currentFocusedNode.Data.Target.ObservableControl))))}.");

			Trace.WriteLine(sb.ToString());
			return sb.ToString();
		}

		/// <summary>
		/// Equality and hashing delegate to the wrapped target, so holders created on the fly match
		/// the list entries in Contains and Remove; the creation time appears only in ToString.
		/// </summary>
		private sealed class UICommandRoutingTargetHolder :	IEqualityComparer<UICommandRoutingTargetHolder>,
			IEquatable<UICommandRoutingTargetHolder>
		{
			private readonly IUICommandRoutingTarget _target;
			private readonly UICommandRoutingEngine _engine;
			private readonly DateTime _dateCreated;

			public UICommandRoutingTargetHolder(IUICommandRoutingTarget target, UICommandRoutingEngine engine)
			{
				_target = target;
				_engine = engine;
				_dateCreated = DateTime.Now;
			}

			public override string ToString()
			{
				string ts = _target == null ? base.ToString() : _target.ToString();
				return $"{ts} (added {_dateCreated})";
			}

			public override bool Equals(object obj)
			{
				var tObj = obj as UICommandRoutingTargetHolder;
				return tObj != null && _target.Equals(tObj._target);
			}

			public override int GetHashCode()
			{
				return _target.GetHashCode();
			}

			public IUICommandRoutingTarget Target
			{
				get { return _target; }
			}

			/// <summary>
			/// Collects every registered ancestor, nearest first; it is only read through
			/// HasParentTargets.
			/// </summary>
			private UICommandRoutingTargetHolder[] parentTargets
			{
				get
				{
					var pTargetHolder = new List<UICommandRoutingTargetHolder>();
					var control = _target.ObservableControl;

					while (control != null)
					{
						control = control.Parent;

						if (control is IUICommandRoutingTarget)
						{
							var tHolder = new UICommandRoutingTargetHolder(control as IUICommandRoutingTarget, _engine);
							// The overloaded != compares targets, so a control registered as its
							// own ancestor is skipped.
							if (tHolder != this && _engine._targetsList.Contains(tHolder))
								pTargetHolder.Add(new UICommandRoutingTargetHolder(control as IUICommandRoutingTarget, _engine));
						}
					}

					return pTargetHolder.ToArray();
				}
			}

			/// <summary>
			/// Returns the direct parent target - i.e. the target in the direct hierarchy. Returns null if none available.
			/// </summary>
			private UICommandRoutingTargetHolder directParentTarget
			{
				// Stops at the first ancestor whose target is registered; unregistered ancestors
				// that implement the interface are passed over.
				get
				{
					var control = _target.ObservableControl;

					while (control != null)
					{
						control = control.Parent;

						if (control is IUICommandRoutingTarget)
						{
							var tHolder = new UICommandRoutingTargetHolder(control as IUICommandRoutingTarget, _engine);
							if (tHolder != this && _engine._targetsList.Contains(tHolder))
								return new UICommandRoutingTargetHolder(control as IUICommandRoutingTarget, _engine);
						}
					}

					return null;
				}
			}

			public bool HasParentTargets
			{
				get { return parentTargets.Length > 0; }
			}

			/// <summary>
			/// The children are the list entries whose nearest registered ancestor equals this
			/// holder.
			/// </summary>
			public IEnumerable<UICommandRoutingTargetHolder> DirectChildTargets
			{
				get
				{
					var l = new List<UICommandRoutingTargetHolder>();

					foreach (var target in _engine._targetsList)
					{
						var pt = target.directParentTarget;
						if (pt != null && pt == this)
							l.Add(target);
					}

					return l.ToArray();
				}
			}

			#region Operators

			/// <summary>
			/// The casts to object avoid recursing into this operator during the null checks.
			/// </summary>
			public static bool operator ==(UICommandRoutingTargetHolder a, UICommandRoutingTargetHolder b)
			{
				if ((object)a == null && (object)b == null)
					return true;
				if ((object)a == null || (object)b == null)
					return false;
				return a.Equals(b);
			}

			public static bool operator !=(UICommandRoutingTargetHolder a, UICommandRoutingTargetHolder b)
			{
				if ((object)a == null && (object)b == null)
					return false;
				if ((object)a == null || (object)b == null)
					return true;
				return !a.Equals(b);
			}

			#endregion

			#region IEqualityComparer<UICommandRoutingTargetHolder> Members

			/// <summary>
			/// Delegates to instance equality; x must not be null.
			/// </summary>
			public bool Equals(UICommandRoutingTargetHolder x, UICommandRoutingTargetHolder y)
			{
				return x.Equals(y);
			}

			public int GetHashCode(UICommandRoutingTargetHolder obj)
			{
				return obj._target.GetHashCode();
			}

			/// <summary>
			/// Compares by the wrapped target's Equals, matching GetHashCode above.
			/// </summary>
			public bool Equals(UICommandRoutingTargetHolder other)
			{
				return _target.Equals(other._target);
			}

			#endregion
		}
	}
}
