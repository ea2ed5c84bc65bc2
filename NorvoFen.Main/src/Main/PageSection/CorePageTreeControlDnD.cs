/*
 * Handles drag-and-drop of page nodes within the tree. While dragging, OnDragEnter and OnDragOver
 * refuse non-node data and drops into a node's own subtree. They ask the target tag's
 * CanDropOntoMe for the allowed effect. OnDragDrop hands the drop to the target tag's
 * HandleDropOntoMe, and getDropOperationType maps the DevExpress insert position to Before, After
 * or AsChild for all three.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.Main.PageSection.TreeImages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.Skinning.CustomTreeList.Extended;
using DevExpress.XtraTreeList;
using EltaTor.Logging;

namespace NorvoFen.Main.Main.PageSection {
    partial class CorePageTreeControl {
        /// <summary>
        /// Advanced mode makes the control report a before, after or as-child insert position,
        /// which getDropOperationType relies on.
        /// </summary>
        private void dragAndDropCtor() {
            // Drop-Setting
            OptionsDragAndDrop.DropNodesMode = DropNodesMode.Advanced;
        }

        /// <summary>
        /// Write-only switch. true allows dragging one node at a time, and false disables dragging.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private bool AllowDragAndDrop {
            set {
                OptionsDragAndDrop.DragNodesMode = value ? DragNodesMode.Single : DragNodesMode.None;
            }
        }

        /// <summary>
        /// For each selected source node, a target inside the source refuses the drop. Otherwise
        /// the target tag decides the effect, and the first refusal stops the check, so the last
        /// source checked sets the final effect.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e) {
            DXDragEventArgs dxe = this.GetDXDragEventArgs(e);

            base.OnDragEnter(e); // Wichtig: Übergeordnetes rufen, es kocht sonst die Drop-Kette ab!
            // Prüfe ob der Datentyp unterstützt wird.
            if (!e.Data.GetDataPresent(typeof (TreeListNode))) {
                e.Effect = DragDropEffects.None;
                LogCentral.Current.Info(string.Format("[D&D] - OnDragEnter - Setting e.Effect to '{0}' ({1})", e.Effect, DateTime.Now.Ticks));
                return;
            }

            var clientPoint = PointToClient(new Point(e.X, e.Y));
            var hitInfo = CalcHitInfo(clientPoint);
            LogCentral.Current.Info(string.Format("[D&D] - OnDragEnter - Hit type = '{0}' ({1})", hitInfo.HitInfoType, DateTime.Now.Ticks));

            // The hit node is null when the cursor is over no row.
            var target = hitInfo.Node;
            var targetTag = (NodeTagWrapper) target?.Tag;

            // Prüfen ob der Datentyp unterstützt wird.
            foreach (TreeListNode sourceNode in SelectedNodes)
            {
                // Ist das Item nicht auf sich selbst!
                // Nicht in sich selbst löschen!
                if (IsChildNodeOf(target, sourceNode)) {
                    e.Effect = DragDropEffects.None;
                    LogCentral.Current.Info(string.Format("[D&D] - OnDragEnter - Setting e.Effect to '{0}' ({1})", e.Effect, DateTime.Now.Ticks));
                    return;
                }

                var sourceNodeTag = (NodeTagWrapper)sourceNode.Tag;
                var dragMode = getDropOperationType(dxe.DragInsertPosition);

                // targetTag kann null sein, wenn man aus dem Webarea Explorer fährt!
                e.Effect = targetTag?.CanDropOntoMe(sourceNodeTag, dragMode) ?? DragDropEffects.None;
                LogCentral.Current.Info(string.Format("[D&D] - OnDragEnter - Setting e.Effect to '{0}' ({1})", e.Effect, DateTime.Now.Ticks));
                if (e.Effect == DragDropEffects.None) {
                    return;
                }
            }
        }

        /// <summary>
        /// Repeats the OnDragEnter checks on every move, so the effect follows the cursor. A null
        /// target is refused explicitly before any tag is read.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e) {
            DXDragEventArgs dxe = this.GetDXDragEventArgs(e);

            base.OnDragOver(e); // Wichtig: Übergeordnetes rufen, es kocht sonst die Drop-Kette ab!

            ExtendedTreeDropOperationType operation = getDropOperationType(dxe.DragInsertPosition);
            // Prüfe ob der Datentyp unterstützt wird.
            if (e.Data.GetDataPresent(typeof (TreeListNode))) {
                Point clientPoint = PointToClient(new Point(e.X, e.Y));
                TreeListNode target = CalcHitInfo(clientPoint).Node;
                if (target == null) {
                    LogCentral.Current.Info(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', node = NULL ({1})", operation, DateTime.Now.Ticks));
                    e.Effect = DragDropEffects.None;
                    return;
                } else {
                    LogCentral.Current.Info(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', node = '{1}' ({2})", operation, target.GetDisplayText(0), DateTime.Now.Ticks));
                }

                // Prüfen ob der Datentyp zulässig ist...
                foreach (TreeListNode sourceNode in SelectedNodes) {
                    // Ist das Item nicht auf sich selbst!
                    // Nicht in sich selbst löschen!
                    if (IsChildNodeOf(target, sourceNode)) {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    else {
                        var targetTag = (NodeTagWrapper)target.Tag;
                        var sourceTag = (NodeTagWrapper)sourceNode.Tag;

                        // Prüfen, ob das Target ein Drag-&-Drop zuläßt...
                        e.Effect = targetTag.CanDropOntoMe(sourceTag, operation);
                        if (e.Effect == DragDropEffects.None) {
                            return;
                        }
                    }
                }
            }
            else {
                LogCentral.Current.Info(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', NO TREELISTNODE data ({1})", operation, DateTime.Now.Ticks));
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only the first selected node is considered as the source. The target's HandleDropOntoMe
        /// runs with sorting and repainting suspended, and the effect is reset to None afterwards.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e) {
            var dxe = this.GetDXDragEventArgs(e);

            // Überprüfen, ob der Datentyp unterstützt wird.
            if (e.Data.GetDataPresent(typeof (TreeListNode))) {
                Point clientPoint = PointToClient(new Point(e.X, e.Y));
                TreeListNode target = CalcHitInfo(clientPoint).Node;
                var targetTag = (NodeTagWrapper)target.Tag;
                MyTreeListNodeList nodeList = SelectedNodes;

                NodeTagWrapper sourceTag = null;
                DragInsertPosition clientAction = dxe.DragInsertPosition;
                ExtendedTreeDropOperationType operation = getDropOperationType(clientAction);

                if (nodeList.Count > 0) {
                    TreeListNode sourceNode = nodeList[0];
                    sourceTag = (NodeTagWrapper)sourceNode.Tag;

                    // An invalid drop does not skip handling; the target receives a null source
                    // instead, and the image refresh below is skipped.
                    if (IsChildNodeOf(target, sourceNode) || targetTag.CanDropOntoMe(sourceTag, operation) == DragDropEffects.None) {
                        sourceTag = null;
                    }
                }

                using (new EltaTor.WinForms.Common.WaitCursor(EltaTor.WinForms.Common.WaitCursorOption.ShortSleep)) {
                    BeginSort();
                    BeginUpdate();
                    try {
                        targetTag.HandleDropOntoMe(sourceTag, operation);

                        if (sourceTag != null) {
                            // Source erneut holen und Image updaten.
                            var sourcePage = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetPageByID(sourceTag.ID);
                            // ConnectedNode, set when the node was created, lets the moved page's
                            // icon follow its new state.
                            sourceTag.ConnectedNode.ImageIndex = sourceTag.ConnectedNode.SelectImageIndex = TreeImageResourceHelper.GetImageIndex(sourcePage);
                        }
                    }
                    finally {
                        EndUpdate();
                        EndSort();
                    }
                }
            }

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// None is treated like Before. Any other value throws.
        /// </summary>
        private static ExtendedTreeDropOperationType getDropOperationType(DragInsertPosition direction) {
            Trace.TraceInformation(string.Format("[DRAGINSERTPOSITION] {0}.", direction));
            switch (direction) {
                case DragInsertPosition.None:
                case DragInsertPosition.Before:
                    return ExtendedTreeDropOperationType.Before;
                case DragInsertPosition.After:
                    return ExtendedTreeDropOperationType.After;
                case DragInsertPosition.AsChild:
                    return ExtendedTreeDropOperationType.AsChild;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
