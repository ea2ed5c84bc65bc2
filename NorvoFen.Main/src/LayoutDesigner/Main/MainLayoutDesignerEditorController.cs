/*
 * Coordinates a full and a simple layout editor that share one working copy of a layout, keeping
 * exactly one of them docked and visible and routing the owning form's calls to it. Initialize
 * must run first, because every other member reads the fields it sets. A single mode value picks
 * the current editor, and switching modes reinitializes the newly current editor before the UI is
 * redrawn. Configuration options can force full mode: a missing simple mode, a filter or an
 * initial category.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.LayoutDesigner.Main.Editors;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using SolsaRel.Skinning.CustomButton.Normal;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.LayoutDesigner.Main
{
    internal class MainLayoutDesignerEditorController
    {
        #region EditorMode Enum
        /// <summary>
        /// Selects which of the two editors is current; getCurrentLayoutEditor and adjustEditorUI
        /// throw for any other value.
        /// </summary>
        private enum EditorMode
        {
            Full,
            Simple
        }
        #endregion

        /// <summary>
        /// Static, so every instance shares the chosen mode and a new controller starts in whatever
        /// mode the last one left.
        /// </summary>
        private static EditorMode _editorMode = EditorMode.Simple;

        private MySimpleButton _buttonSimpleOrFull;

        private LayoutConfigurationInformation _configurationInformation;

        private ILayoutEditor _fullEditor;
        /// <summary>
        /// Cached result of getHasSimpleMode, refreshed by each CheckShowHideSimpleMode call.
        /// </summary>
        private bool _hasSimple;
        private LayoutDesignerMainForm _owningForm;
        private ILayoutEditor _simpleEditor;

        private Layout _workingCopyOfLayout;

        /// <summary>
        /// Reports only the current editor's state, so edits made in the other editor before a
        /// switch are not reflected here.
        /// </summary>
        public bool IsModified
        {
            get { return getCurrentLayoutEditor().IsModified; }
        }

        /// <summary>
        /// The editors must be Controls, because adjustEditorUI casts them and would throw
        /// otherwise.
        /// </summary>
        public void Initialize(LayoutDesignerMainForm owningForm,
                               LayoutConfigurationInformation configurationInformation,
                               MySimpleButton buttonSimpleOrFull,
                               Layout workingCopyOfLayout,
                               ILayoutEditor fullEditor,
                               ILayoutEditor simpleEditor)
        {
            _owningForm = owningForm;
            _configurationInformation = configurationInformation;
            _buttonSimpleOrFull = buttonSimpleOrFull;
            _workingCopyOfLayout = workingCopyOfLayout;
            _fullEditor = fullEditor;
            _simpleEditor = simpleEditor;

            // This may already force full mode, and the switch initializes the full editor. It
            // must run before the Initialize call below so that call reaches the editor that ends
            // up current.
            CheckShowHideSimpleMode();
            adjustEditorUI();

            getCurrentLayoutEditor().Initialize(_workingCopyOfLayout, owningForm);

            // The handler is attached on every call, so calling Initialize twice with the same
            // button would toggle the mode twice per click.
            buttonSimpleOrFull.Click += (param0, param1) => notifySimpleFullClick();
        }

        public void MarkAsUnmodified()
        {
            getCurrentLayoutEditor().MarkAsUnmodified();
        }

        /// <summary>
        /// Reinitializes the current editor with the stored working copy, then reapplies the mode
        /// rules, because loading can change whether the layout supports simple mode.
        /// </summary>
        public void NotifyLoaded()
        {
            getCurrentLayoutEditor().Initialize(_workingCopyOfLayout, _owningForm);
            getCurrentLayoutEditor().NotifyLoaded();

            CheckShowHideSimpleMode();

            adjustEditorUI();
        }

        public void NotifyClosing(bool wantStore)
        {
            getCurrentLayoutEditor().NotifyClosing(wantStore);
        }

        /// <summary>
        /// Both editors receive the changed layout, not just the current one, so whichever editor
        /// becomes current later already holds it.
        /// </summary>
        public void NotifyLayoutChanged()
        {
            _fullEditor.NotifyLayoutChanged(_workingCopyOfLayout);
            _simpleEditor.NotifyLayoutChanged(_workingCopyOfLayout);

            // The new layout is treated as the unmodified baseline in both editors.
            _fullEditor.MarkAsUnmodified();
            _simpleEditor.MarkAsUnmodified();
        }

        /// <summary>
        /// Precedence: a missing simple mode forces full mode first. A filter beats an initial
        /// category, because each branch returns. For example, in simple mode with simple mode
        /// available, no filter and an initial category, the category branch switches to full and
        /// selects that category.
        /// </summary>
        public void CheckShowHideSimpleMode()
        {
            _hasSimple = getHasSimpleMode();
            // Only the button's visibility is set through FormHelper.AsyncInvoke. The mode changes
            // below happen directly.
            FormHelper.AsyncInvoke(_buttonSimpleOrFull,
                                   new MethodInvoker(() => _buttonSimpleOrFull.Visible = _hasSimple));
        
            // Without simple mode there is no return here, so a filter or initial category is
            // still applied below.
            if (_hasSimple == false)
            {
                if (_editorMode == EditorMode.Simple)
                {
                    _editorMode = EditorMode.Full;
                    coreSwitchToEditor();
                }
            }

            // This block and the one at the filter-in-full check form a pair: after this switch
            // the method returns, and otherwise the next block handles full mode. A filter is
            // therefore always applied when present.
            if (_configurationInformation.HasFilter)
            {
                if (_editorMode == EditorMode.Simple)
                {
                    _editorMode = EditorMode.Full;
                    coreSwitchToEditor();

                    _fullEditor.ApplyFilter(_configurationInformation.Filter, true);
                    return;
                }
            }

            if (_configurationInformation.HasFilter)
            {
                if (_editorMode == EditorMode.Full)
                {
                    _fullEditor.ApplyFilter(_configurationInformation.Filter, true);
                    return;
                }
            }

            // This is reached only when there is no filter, and it uses the same switch-then-apply
            // pattern as the filter blocks.
            if (_configurationInformation.HasInitialCategory)
            {
                if (_editorMode == EditorMode.Simple)
                {
                    _editorMode = EditorMode.Full;
                    coreSwitchToEditor();

                    _fullEditor.SelectCategory(_configurationInformation.InitialCategory, true);
                    return;
                }
            }

            if (_configurationInformation.HasInitialCategory)
            {
                if (_editorMode == EditorMode.Full)
                {
                    _fullEditor.SelectCategory(_configurationInformation.InitialCategory, true);
                    return;
                }
            }


        }

        /// <summary>
        /// Simple mode needs a layout, a configuration, the configuration's simple-mode flag, and
        /// at least one element visible in simple mode. The first failing check returns false.
        /// </summary>
        private bool getHasSimpleMode()
        {
            if (_workingCopyOfLayout == null)
                return false;

            if (_workingCopyOfLayout.Configuration == null)
                return false;

            if (_workingCopyOfLayout.Configuration.HasSimpleMode == false)
                return false;

            if (
                _workingCopyOfLayout.Configuration.HasItemsWithVisibility(
                    LayoutElementVisibility.IsVisibleInSimpleMode) == false)
                return false;

            return true;
        }

        public void Refresh()
        {
            getCurrentLayoutEditor().Refresh();
        }

        /// <summary>
        /// The editor being left is notified before the mode flips, because getCurrentLayoutEditor
        /// returns the other editor afterwards.
        /// </summary>
        private void notifySimpleFullClick()
        {
            getCurrentLayoutEditor().NotifyBeforeSwitchAwayFrom(true);

            switch (_editorMode)
            {
                case EditorMode.Simple:
                    _editorMode = EditorMode.Full;
                    break;
                case EditorMode.Full:
                    _editorMode = EditorMode.Simple;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            coreSwitchToEditor();
        }

        /// <summary>
        /// Initialize and NotifyAfterSwitchTo reach the editor that is current after the mode
        /// change. The working copy is shared, so both editors show the same layout.
        /// </summary>
        private void coreSwitchToEditor()
        {
            getCurrentLayoutEditor().Initialize(_workingCopyOfLayout, _owningForm);
            getCurrentLayoutEditor().NotifyAfterSwitchTo();

            adjustEditorUI();
        }

        /// <summary>
        /// The delegate is handed to FormHelper.AsyncInvoke with the full editor control as its
        /// target. It reads _editorMode when it runs, not when it is handed over.
        /// </summary>
        private void adjustEditorUI()
        {
            FormHelper.AsyncInvoke((Control)_fullEditor,
                                   new MethodInvoker(() =>
                                                         {
                                                             switch (_editorMode)
                                                             {
                                                                 // In full mode the button offers the switch to
                                                                 // simple mode: image 0 sits top-left with an 8-pixel
                                                                 // offset, and the width is 193.
                                                                 case EditorMode.Full:
                                                                     ((Control)_fullEditor).Dock = DockStyle.Fill;
                                                                     ((Control)_fullEditor).Visible = true;
                                                                     ((Control)_simpleEditor).Visible = false;

                                                                     _buttonSimpleOrFull.Text = Resources.LayoutDesignerMainForm_Simple;
                                                                     _buttonSimpleOrFull.ImageIndex = 0;
                                                                     _buttonSimpleOrFull.ImageLocation =
                                                                         DevExpress.XtraEditors.ImageLocation.TopLeft;
                                                                     _buttonSimpleOrFull.InternalImageOffset =
                                                                         new Point(8, 0);
                                                                     _buttonSimpleOrFull.Width = 193;

                                                                     break;

                                                                 // This mirrors the full-mode branch for the switch
                                                                 // back to full: image 1 sits top-right with a
                                                                 // -8-pixel offset, and the width is 223.
                                                                 case EditorMode.Simple:
                                                                     ((Control)_simpleEditor).Dock = DockStyle.Fill;
                                                                     ((Control)_simpleEditor).Visible = true;
                                                                     ((Control)_fullEditor).Visible = false;

                                                                     _buttonSimpleOrFull.Text = Resources.LayoutDesignerMainForm_Full;
                                                                     _buttonSimpleOrFull.ImageIndex = 1;
                                                                     _buttonSimpleOrFull.ImageLocation =
                                                                         DevExpress.XtraEditors.ImageLocation.TopRight;
                                                                     _buttonSimpleOrFull.InternalImageOffset =
                                                                         new Point(-8, 0);
                                                                     _buttonSimpleOrFull.Width = 223;

                                                                     break;
                                                                 default:
                                                                     throw new ArgumentOutOfRangeException();
                                                             }
                                                         }));
        }

        /// <summary>
        /// Every call that forwards to "the editor" uses this, so the current editor is always
        /// decided by the shared static mode.
        /// </summary>
        private ILayoutEditor getCurrentLayoutEditor()
        {
            switch (_editorMode)
            {
                case EditorMode.Full:
                    return _fullEditor;
                case EditorMode.Simple:
                    return _simpleEditor;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
