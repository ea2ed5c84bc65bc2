/*
 * Routes UI commands through a tree of registered routing targets, built from the WinForms parent
 * chain of each target's observed control, and refreshes their UI state when the application goes
 * idle. AddTarget registers a target, rebuilds the tree and hooks focus, handle-destroyed and
 * parent-changed events, which keep the tree and the focused node current. Focus changes set
 * currentFocusedTarget, and calcCurrentFocusedNode then maps it to a tree node. Command checks and
 * executions start from that node and walk siblings, suggested targets and ancestors until one
 * reports WasProcessed. Processed commands and focus changes set a dirty flag, and applicationIdle
 * consumes it by calling PerformUpdateUI on every registered target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using EltaTor.Common.Collections;
using EltaTor.Logging;

namespace NorvoFen.Main.CommandRouting.Core
{
    public sealed class UICommandRoutingEngine
    {
        /// <summary>
        /// Created lazily by Current; the constructor subscribes the engine to Application.Idle.
        /// </summary>
        private static UICommandRoutingEngine _current;
        /// <summary>
        /// Only 0 or 1 is stored, and nonzero means paused; the field is read and written only
        /// through PauseAllIdleProcessing.
        /// </summary>
        private long _pauseAllIdleProcessing;
        /// <summary>
        /// Flat registration list from which _targetsTree is rebuilt; holders in it are matched by
        /// Target equality.
        /// </summary>
        private readonly List<UICommandRoutingTargetHolder> _targetsList = new List<UICommandRoutingTargetHolder>();
        /// <summary>
        /// Derived from _targetsList by rebuildTree: each node's children are the targets whose
        /// nearest registered ancestor control is that node's target.
        /// </summary>
        private readonly ITree<UICommandRoutingTargetHolder> _targetsTree = NodeTree<UICommandRoutingTargetHolder>.NewTree();
        /// <summary>
        /// Starts true so the first idle tick performs a full UI update; NotifyNeedUpdateUI sets it
        /// and applicationIdle clears it.
        /// </summary>
        private bool _needUpdateUI = true;

        public FastSmartWeakEvent<EventHandler> StateDirty { get; } = new FastSmartWeakEvent<EventHandler>();

        private UICommandRoutingEngine()
        {
            Application.Idle += applicationIdle;
        }

        /// <summary>
        /// Creates the single engine on first access; later calls return the same instance.
        /// </summary>
        public static UICommandRoutingEngine Current => _current ?? (_current = new UICommandRoutingEngine());

        public bool PauseAllIdleProcessing // thread-safe property by using interlocked to ensure "true-reads" because it will be accessed by different threads
        {
            get { return System.Threading.Interlocked.Read(ref _pauseAllIdleProcessing) != 0; }
            set { System.Threading.Interlocked.Exchange(ref _pauseAllIdleProcessing, value ? 1 : 0); }
        }

        /// <summary>
        /// May be a freshly built holder rather than the list entry, which still works because
        /// holders compare by Target.
        /// </summary>
        private UICommandRoutingTargetHolder currentFocusedTarget { get; set; }

        /// <summary>
        /// Recomputed by calcCurrentFocusedNode after focus changes and tree rebuilds; it is null
        /// when the focused target has no node in the tree.
        /// </summary>
        private INode<UICommandRoutingTargetHolder> currentFocusedNode { get; set; }

        /// <summary>
        /// Raises StateDirty to listeners first, then marks the UI for refresh on the next idle
        /// tick.
        /// </summary>
        public void NotifyStateDirty()
        {
            StateDirty?.Raise(this, EventArgs.Empty);
            NotifyNeedUpdateUI();
        }

        public void NotifyNeedUpdateUI()
        {
            _needUpdateUI = true;
        }

        public void AddTarget(IUICommandRoutingTarget target)
        {
            if (target == null)
            {
                return;
            }
            RemoveTarget(target); // in case the target is not new, but changed its Observable
            _targetsList.Add(new UICommandRoutingTargetHolder(target, this));
            rebuildTree();

            // Only targets with an observed control get focus, handle-destroyed and parent-changed
            // hooks; a target without one has no parent chain, becomes a tree root and receives no
            // focus events.
            if (target.ObservableControl != null)
            {
                target.ObservableControl.GotFocus += uiCommandRoutingEngineGotFocus;
                target.ObservableControl.LostFocus += uiCommandRoutingEngineLostFocus;
                target.ObservableControl.HandleDestroyed += uiCommandRoutingEngineHandleDestroyed;
                // ParentChanged is hooked on the control and on every ancestor, so moving any
                // container in the chain rebuilds the tree.
                wireParentChangedEvents(target.ObservableControl);
            }

            // Runs after rebuildTree so the focused node is searched in the updated tree.
            updateCurrentFocusState();
        }

        public bool IsCommandEnabled(UICommand command)
        {
            return IsCommandEnabled(command, UICommandArgs.Empty);
        }

        /// <summary>
        /// enabled is captured by the lambda and passed by ref to each routed target in turn, so a
        /// target can overwrite the value an earlier one set; routing stops at the first target
        /// that reports WasProcessed.
        /// </summary>
        private bool IsCommandEnabled(UICommand command, UICommandArgs args)
        {
            var enabled = false;
            var context = new CommandRoutingContext();

            performCoreRouting<object>(context,
                (target, _) => target.Target.CheckCommandEnabled(ref enabled, command, args),
                null);

            return enabled;
        }

        public void ExecuteCommand(UICommand command)
        {
            ExecuteCommand(command, UICommandArgs.Empty);
        }

        /// <summary>
        /// Logs the command before routing; a WasProcessed result from the handling target
        /// schedules a UI refresh on the next idle tick.
        /// </summary>
        public void ExecuteCommand(UICommand command, UICommandArgs args)
        {
            LogCentral.Current.Info("------------");
            LogCentral.Current.Info("About to execute command „" + command.Name + "“ with arguments:");

            // Each entry is logged as 'key' = 'value', indented by four spaces; for example, key
            // Id with value 5 gives the line     'Id' = '5'.
            foreach (DictionaryEntry arg in args.Values)
            {
                LogCentral.Current.Info(Logger.IndentText(string.Format("'{0}' = '{1}'", arg.Key, arg.Value), "    "));
            }

            LogCentral.Current.Info("------------");
            var context = new CommandRoutingContext();
            performCoreRouting<object>(context,
              (target, _) =>
              {
                  var info = target.Target.ExecuteCommand(command, args);
                  if (info.CommandResult == UICommandResult.WasProcessed)
                  {
                      NotifyNeedUpdateUI();
                  }
                  return info;
              },
              null);
        }

        /// <summary>
        /// Called only from applicationIdle; while paused it still logs but skips the refresh, and
        /// otherwise it refreshes every registered target, not only the focused branch.
        /// </summary>
        private void doPerformUpdateUI()
        {
            LogCentral.Current.Info("Before updating UI.");
            dumpTargetTree();

            if (!PauseAllIdleProcessing)
            {
                foreach (var target in _targetsList)
                {
                    target.Target.PerformUpdateUI(null);
                }
            }

            LogCentral.Current.Info("After updating UI.");
            dumpTargetTree();
        }

        /// <summary>
        /// Does nothing while the host is absent or exiting, so commands issued during shutdown
        /// reach no target; otherwise routing begins at the focused node with the caller's fresh
        /// visited set.
        /// </summary>
        private void performCoreRouting<T>(CommandRoutingContext context, PerformCoreRoutingAction<T> action, T args)
        {
            if (AppHost.MainHost.Instance == null || AppHost.MainHost.Instance.IsExiting)
            {
                return;
            }

            doPerformCoreRouting(context, currentFocusedNode, action, args);
        }

        /// <summary>
        /// Routing order is the focused node's target, then each sibling under the same parent,
        /// following any ContinueTargetSuggestion a sibling returns into a recursive route from
        /// that suggested node, then the parent node, repeating upward. A null node, or a node
        /// without data, ends that branch with ContinueRouting. Example: with tree F → {P, Q} and
        /// focus on P, the action runs on P, then Q, then F, then F's siblings, stopping at the
        /// first WasProcessed.
        /// </summary>
        private UICommandResultInformation doPerformCoreRouting<T>(CommandRoutingContext context, INode<UICommandRoutingTargetHolder> focusedNode, PerformCoreRoutingAction<T> action, T args)
        {
            if (focusedNode?.Data == null)
            {
                return new UICommandResultInformation(UICommandResult.ContinueRouting);
            }
            // The visited set stops a suggestion from re-entering a target already routed in this
            // call; without it, two siblings that suggest each other would recurse without end.
            if (context.HasVisitedTarget(focusedNode.Data.Target))
            {
                return new UICommandResultInformation(UICommandResult.ContinueRouting);
            }
            context.AddVisitedTarget(focusedNode.Data.Target);

            var result = action(focusedNode.Data, args);
            if (result.CommandResult == UICommandResult.WasProcessed)
            {
                return result;
            }

            foreach (var node in focusedNode.Parent.Nodes)
            {
                if (node == focusedNode)
                {
                    continue;
                }

                result = action(node.Data, args);
                if (result.CommandResult == UICommandResult.WasProcessed)
                {
                    return result;
                }

                // A sibling may hand routing to another target; a suggestion with no node in the
                // tree is ignored and the sibling loop continues.
                var suggest = result.ContinueTargetSuggestion;
                if (suggest != null)
                {
                    var suggestNode = locateNode(suggest);
                    if (suggestNode != null)
                    {
                        var resultSuggest = doPerformCoreRouting(context, suggestNode, action, args);
                        if (resultSuggest.CommandResult == UICommandResult.WasProcessed)
                        {
                            return resultSuggest;
                        }
                    }
                }
            }
            // No target at this level handled the command, so routing climbs to the parent node
            // and keeps the same visited set.
            return doPerformCoreRouting(context, focusedNode.Parent, action, args);
        }

        /// <summary>
        /// Targets are compared here by reference, since == on an interface type does not call
        /// Equals; holder equality uses Target.Equals instead.
        /// </summary>
        private INode<UICommandRoutingTargetHolder> locateNode(IUICommandRoutingTarget target)
        {
            return _targetsTree.Find(data => data.Target == target);
        }

        /// <summary>
        /// While paused, each idle tick returns early and leaves _needUpdateUI set, so the refresh
        /// runs once pausing ends.
        /// </summary>
        private void applicationIdle(object sender, EventArgs e)
        {
            if (PauseAllIdleProcessing)
            {
                return;
            }

            if (_needUpdateUI)
            {
                // Cleared before the update, so a NotifyNeedUpdateUI call made during it schedules
                // another pass on the next idle tick.
                _needUpdateUI = false;
                doPerformUpdateUI();
            }
        }

        /// <summary>
        /// Sets focus explicitly by replaying the GotFocus handler with the given control as
        /// sender.
        /// </summary>
        public void SetCurrentFocusedControl(Control control)
        {
            uiCommandRoutingEngineGotFocus(control, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the focused target to the sender or its nearest routing-target ancestor, then
        /// refreshes the sender's registered target immediately instead of waiting for idle; the
        /// full idle refresh is still scheduled.
        /// </summary>
        private void uiCommandRoutingEngineGotFocus(object sender, EventArgs e)
        {
            NotifyNeedUpdateUI();
            updateCurrentFocusState(sender as Control);

            var holder = lookupTarget(sender as Control);

            if (!PauseAllIdleProcessing)
            {
                holder?.Target?.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// The control losing focus becomes the focus origin, so focus stays on its routing-target
        /// chain until the next GotFocus replaces it.
        /// </summary>
        private void uiCommandRoutingEngineLostFocus(object sender, EventArgs e)
        {
            NotifyNeedUpdateUI();
            updateCurrentFocusState(sender as Control);

            if (!PauseAllIdleProcessing)
            {
                var holder = lookupTarget(sender as Control);
                holder?.Target?.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Removing before adding keeps one handler per control, because targets that share
        /// ancestors wire the same controls repeatedly.
        /// </summary>
        private void wireParentChangedEvents(Control control)
        {
            for (; control != null; control = control.Parent)
            {
                control.ParentChanged -= controlParentChanged;
                control.ParentChanged += controlParentChanged;
            }
        }

        /// <summary>
        /// Clears the handler along the whole ancestor chain, including ancestors that other
        /// targets share; for that reason RemoveTarget rewires the remaining targets afterwards.
        /// </summary>
        private void unwireParentChangedEvents(Control control)
        {
            for (; control != null; control = control.Parent)
            {
                control.ParentChanged -= controlParentChanged;
            }
        }

        /// <summary>
        /// Any reparenting in a watched chain can change which registered target sits nearest above
        /// another, so the tree and the focused node are rebuilt from scratch.
        /// </summary>
        private void controlParentChanged(object sender, EventArgs e)
        {
            rebuildTree();
            calcCurrentFocusedNode();
        }

        /// <summary>
        /// Matches against each target's current ObservableControl; a null control matches nothing
        /// because null observed controls are excluded.
        /// </summary>
        private UICommandRoutingTargetHolder lookupTarget(Control control)
        {
            return _targetsList.FirstOrDefault(target => target.Target.ObservableControl != null && target.Target.ObservableControl == control);
        }

        private void uiCommandRoutingEngineHandleDestroyed(object sender, EventArgs e)
        {
            // Every registered target whose observed control is the sender deregisters here.
            for (var holder = lookupTarget(sender as Control); holder != null; holder = lookupTarget(sender as Control))
            {
                RemoveTarget(holder.Target);
            }
        }

        /// <summary>
        /// Unhooks both the control saved at registration and the target's current
        /// ObservableControl, because the two differ when the target switched controls after being
        /// added. Removal matches holders through Target.Equals, and the tree and focus are
        /// recomputed only when an entry was actually removed.
        /// </summary>
        public void RemoveTarget(IUICommandRoutingTarget target)
        {
            if (target == null)
            {
                return;
            }
            var oldControl = _targetsList.FirstOrDefault(h => h.Target.Equals(target))?.ObservedControl;
            if (oldControl != null)
            {
                oldControl.GotFocus -= uiCommandRoutingEngineGotFocus;
                oldControl.LostFocus -= uiCommandRoutingEngineLostFocus;
                oldControl.HandleDestroyed -= uiCommandRoutingEngineHandleDestroyed;
            }
            if (target.ObservableControl != null)
            {
                target.ObservableControl.GotFocus -= uiCommandRoutingEngineGotFocus;
                target.ObservableControl.LostFocus -= uiCommandRoutingEngineLostFocus;
                target.ObservableControl.HandleDestroyed -= uiCommandRoutingEngineHandleDestroyed;
            }
            unwireParentChangedEvents(oldControl);
            unwireParentChangedEvents(target.ObservableControl);
            // The unwiring above may have stripped ancestors that other targets share, so every
            // remaining target rewires its own chain.
            foreach (var holder in _targetsList.Where(h => !h.Target.Equals(target)))
            {
                wireParentChangedEvents(holder.Target.ObservableControl);
            }
            if (_targetsList.Remove(new UICommandRoutingTargetHolder(target, this)))
            {
                rebuildTree();
                updateCurrentFocusState();
            }
        }

        /// <summary>
        /// Finds the focused target by searching the main form's control tree instead of starting
        /// from an event's sender; if the host or the main form is missing, the current focus is
        /// left unchanged.
        /// </summary>
        private void updateCurrentFocusState()
        {
            if (AppHost.MainHost.Instance == null)
            {
                return;
            }
            LogCentral.Current.Info("Before updating current focus state (simple).");
            dumpTargetTree();
            var panel = AppHost.MainHost.Instance.ApplicationContext.MainForm;
            if (panel == null)
            {
                return;
            }
            UICommandRoutingTargetHolder foundControl = null;
            doFindDeepestFocusedControlWithInterface(ref foundControl, panel);
            currentFocusedTarget = foundControl;
            calcCurrentFocusedNode();
            LogCentral.Current.Info("After updating current focus state (simple).");
            dumpTargetTree();
        }

        /// <summary>
        /// Depth-first search that returns true at the first hit. A control counts when it is
        /// enabled, is a routing target whose ObservableControl has no child controls, and
        /// MyUserControl.IsFocused reports that control focused; a null ObservableControl or
        /// Controls makes the lifted comparison false. If no descendant hits, a Form with an
        /// ActiveControl that some registered target observes becomes the result.
        /// </summary>
        private bool doFindDeepestFocusedControlWithInterface(ref UICommandRoutingTargetHolder interf, Control control)
        {
            var routingTarget = control as IUICommandRoutingTarget;
            if (control.Enabled && routingTarget?.ObservableControl?.Controls?.Count <= 0 && MyUserControl.IsFocused(routingTarget.ObservableControl))
            {
                interf = new UICommandRoutingTargetHolder(routingTarget, this);
                return true;
            }
            foreach (Control t in control.Controls)
            {
                var found = doFindDeepestFocusedControlWithInterface(ref interf, t);
                if (found)
                {
                    return true;
                }
            }
            var form = control as Form;
            var active = form?.ActiveControl;
            var formTarget = _targetsList.FirstOrDefault(target => target.Target.ObservableControl == control);
            if (active != null && formTarget != null)
            {
                interf = formTarget;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks up from the control to the first control, itself included, that implements
        /// IUICommandRoutingTarget. That target need not be registered, and if it isn't,
        /// calcCurrentFocusedNode finds no node. Reaching the top without a match clears focus.
        /// </summary>
        private void updateCurrentFocusState(Control control)
        {
            LogCentral.Current.Info($"Before updating current focus state for control „{control}“.");
            dumpTargetTree();
            while (control != null)
            {
                if (control is IUICommandRoutingTarget)
                {
                    currentFocusedTarget = new UICommandRoutingTargetHolder((IUICommandRoutingTarget)control, this);
                    calcCurrentFocusedNode();
                    break;
                }
                control = control.Parent;
            }
            if (control == null)
            {
                currentFocusedTarget = null;
                calcCurrentFocusedNode();
            }
            LogCentral.Current.Info($"After updating current focus state for control „{control}“.");
            dumpTargetTree();
        }

        /// <summary>
        /// Roots are targets with no registered ancestor target, and each root's subtree is filled
        /// recursively through DirectChildTargets. Example: a registered form F containing panel P
        /// containing grid G gives root F, child P and grandchild G, because G's nearest registered
        /// ancestor is P.
        /// </summary>
        private void rebuildTree()
        {
            LogCentral.Current.Info("Before rebuilding tree.");
            dumpTargetTree();
            _targetsTree.Clear();

            foreach (var target in _targetsList)
            {
                if (target.HasParentTargets)
                {
                    continue;
                }
                var node = _targetsTree.AddChild(target);
                doRebuildTree(target, node);
            }
            LogCentral.Current.Info("After rebuilding tree.");
            dumpTargetTree();
        }

        /// <summary>
        /// Recursion ends at targets that no registered target has as its direct parent.
        /// </summary>
        private static void doRebuildTree(UICommandRoutingTargetHolder parentTarget, INode<UICommandRoutingTargetHolder> parentNode)
        {
            foreach (var target in parentTarget.DirectChildTargets)
            {
                var node = parentNode.AddChild(target);
                doRebuildTree(target, node);
            }
        }

        private string dumpTargetTree()
        {
            return string.Empty;
        }

        /// <summary>
        /// Find compares with the holder == operator, which uses Target.Equals, so a holder built
        /// during focus lookup still locates the node of the list entry.
        /// </summary>
        private void calcCurrentFocusedNode()
        {
            if (currentFocusedTarget == null)
            {
                currentFocusedNode = null;
                return;
            }
            currentFocusedNode = _targetsTree.Find(t => t == currentFocusedTarget);
        }

        #region Private classes

        /// <summary>
        /// Per-call set of targets already entered as the focused node of a routing step;
        /// IsCommandEnabled and ExecuteCommand each create a new one.
        /// </summary>
        private sealed class CommandRoutingContext
        {
            private readonly HashSet<IUICommandRoutingTarget> _visitedTargets = new HashSet<IUICommandRoutingTarget>();

            public void AddVisitedTarget(IUICommandRoutingTarget target)
            {
                _visitedTargets.Add(target);
            }

            public bool HasVisitedTarget(IUICommandRoutingTarget target)
            {
                return _visitedTargets.Contains(target);
            }
        }

        /// <summary>
        /// Identity, hashing and both operators depend only on Target.Equals, so any two holders of
        /// the same target are interchangeable in list lookups, Remove and tree searches.
        /// </summary>
        private sealed class UICommandRoutingTargetHolder : IEqualityComparer<UICommandRoutingTargetHolder>, IEquatable<UICommandRoutingTargetHolder>
        {
            /// <summary>
            /// Used only by ToString.
            /// </summary>
            private readonly DateTime _dateCreated;
            private readonly UICommandRoutingEngine _engine;

            public IUICommandRoutingTarget Target { get; }

            /// <summary>
            /// Snapshot of the target's ObservableControl at construction; RemoveTarget uses it to
            /// unhook a control the target has since replaced.
            /// </summary>
            public Control ObservedControl { get; }

            public bool HasParentTargets => parentTargets.Length > 0;

            /// <summary>
            /// Scans every registered holder and keeps those whose nearest registered ancestor
            /// target equals this one, so each call walks every holder's ancestor chain.
            /// </summary>
            public IEnumerable<UICommandRoutingTargetHolder> DirectChildTargets
            {
                get
                {
                    return _engine._targetsList
                        .Select(t => new { t, directParentTarget = t.directParentTarget })
                        .Where(t1 => t1.directParentTarget != null && t1.directParentTarget == this)
                        .Select(t1 => t1.t).ToArray();
                }
            }

            public UICommandRoutingTargetHolder(IUICommandRoutingTarget target, UICommandRoutingEngine engine)
            {
                Target = target;
                ObservedControl = target?.ObservableControl;
                _engine = engine;

                _dateCreated = DateTime.Now;
            }

            /// <summary>
            /// Collects every registered routing target among the ancestors of the observed
            /// control. It skips this holder's own target, for example when the target is a
            /// container of its own ObservableControl.
            /// </summary>
            private UICommandRoutingTargetHolder[] parentTargets
            {
                get
                {
                    var parents = new List<UICommandRoutingTargetHolder>();
                    var control = Target.ObservableControl?.Parent;
                    for (; control != null; control = control.Parent)
                    {
                        var target = control as IUICommandRoutingTarget;
                        if (target == null)
                        {
                            continue;
                        }
                        var holder = new UICommandRoutingTargetHolder(target, _engine);
                        if (holder == this || !_engine._targetsList.Contains(holder))
                        {
                            continue;
                        }
                        parents.Add(new UICommandRoutingTargetHolder(target, _engine));
                    }
                    return parents.ToArray();
                }
            }

            /// <summary>
            /// Same walk as parentTargets, but it returns the nearest qualifying ancestor, or null
            /// when there is none.
            /// </summary>
            private UICommandRoutingTargetHolder directParentTarget
            {
                get
                {
                    var control = Target.ObservableControl?.Parent;
                    for (; control != null; control = control.Parent)
                    {
                        if (!(control is IUICommandRoutingTarget))
                        {
                            continue;
                        }

                        var target = control as IUICommandRoutingTarget;
                        var holder = new UICommandRoutingTargetHolder(target, _engine);
                        if (holder == this || !_engine._targetsList.Contains(holder))
                        {
                            continue;
                        }

                        return new UICommandRoutingTargetHolder((IUICommandRoutingTarget)control, _engine);
                    }

                    return null;
                }
            }

            #region Interface implementations
            /// <summary>
            /// Two null holders are equal; otherwise the instance Equals decides by comparing
            /// targets.
            /// </summary>
            public bool Equals(UICommandRoutingTargetHolder x, UICommandRoutingTargetHolder y)
            {
                if (x == null && y == null)
                {
                    return true;
                }

                return x != null && x.Equals(y);
            }

            public int GetHashCode(UICommandRoutingTargetHolder obj)
            {
                return obj.Target.GetHashCode();
            }

            public bool Equals(UICommandRoutingTargetHolder other)
            {
                return Target.Equals(other?.Target);
            }

            public override string ToString()
            {
                var str = Target?.ToString() ?? base.ToString();
                return $"{str} (added {_dateCreated})";
            }

            public override bool Equals(object obj)
            {
                var other = obj as UICommandRoutingTargetHolder;
                return other != null && Target.Equals(other.Target);
            }

            public override int GetHashCode()
            {
                return Target.GetHashCode();
            }

            /// <summary>
            /// The null checks use ReferenceEquals so the operator does not call itself.
            /// </summary>
            public static bool operator ==(UICommandRoutingTargetHolder a, UICommandRoutingTargetHolder b)
            {
                if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                {
                    return true;
                }

                if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                {
                    return false;
                }

                return a.Equals(b);
            }

            public static bool operator !=(UICommandRoutingTargetHolder a, UICommandRoutingTargetHolder b)
            {
                if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                {
                    return false;
                }

                if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                {
                    return true;
                }

                return !a.Equals(b);
            }
            #endregion
        }

        /// <summary>
        /// Runs on each routing step; the CommandResult it returns decides whether routing stops,
        /// and its ContinueTargetSuggestion can redirect routing.
        /// </summary>
        private delegate UICommandResultInformation PerformCoreRoutingAction<in T>(UICommandRoutingTargetHolder target, T targetArgs);
        #endregion
    }

    /// <summary>
    /// Carries a command through routing: an optional name, which appears in the execution log, and
    /// an arbitrary state object.
    /// </summary>
    public sealed class UICommand
    {
        public UICommand()
        {
        }

        public UICommand(string name)
        {
            Name = name;
        }

        public UICommand(object state)
        {
            State = state;
        }

        public UICommand(string name, object state)
        {
            Name = name;
            State = state;
        }

        public string Name { get; set; }
        public object State { get; set; }
    }
}
