/*
 * Switches a layout designer between a full and a simple layout editor that share one working copy
 * of the layout. Initialize must run first: it stores the form, toggle button and both editors,
 * forces full mode when the layout offers no simple mode, shows the chosen editor and hooks the
 * button. After that, each public call goes to whichever editor the current mode selects, except
 * NotifyLayoutChanged, which reaches both. A switch always re-initializes the newly chosen editor
 * with the working copy before showing it.
 */
using System;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
	internal class MainLayoutDesignerEditorController
	{
		private enum EditorMode
		{
			Full,
			Simple,
		}

		private Layout _workingCopyOfLayout;
		/// <summary>
		/// This field is static, so the last chosen mode is shared by every controller and carries
		/// over to the next designer opened. It starts as Simple.
		/// </summary>
		private static EditorMode _editorMode = EditorMode.Simple;

		private LayoutDesignerMainForm _owningForm;
		private ILayoutEditor _fullEditor;
		private ILayoutEditor _simpleEditor;
		private bool _hasSimple;
		private Control _buttonSimpleOrFull;

		public void Initialize(LayoutDesignerMainForm owningForm, Control buttonSimpleOrFull, Layout workingCopyOfLayout,
			ILayoutEditor fullEditor, ILayoutEditor simpleEditor)
		{
			_owningForm = owningForm;
			_buttonSimpleOrFull = buttonSimpleOrFull;
			_workingCopyOfLayout = workingCopyOfLayout;
			_fullEditor = fullEditor;
			_simpleEditor = simpleEditor;

			// This runs before adjustEditorUI, so a layout without a simple mode has already been
			// forced to Full before the editors are shown.
			CheckShowHideSimpleMode();

			adjustEditorUI();

			getCurrentLayoutEditor().Initialize(_workingCopyOfLayout, owningForm);

			_buttonSimpleOrFull.Click += ((sender, e) => notifySimpleFullClick());
		}

		public bool IsModified
		{
			get
			{
				return getCurrentLayoutEditor().IsModified;
			}
		}

		public void MarkAsUnmodified()
		{
			getCurrentLayoutEditor().MarkAsUnmodified();
		}

		public void NotifyLoaded()
		{
			// Re-initializes the active editor, then re-checks whether simple mode is available,
			// so the button and mode match the layout as it stands after loading.
			getCurrentLayoutEditor().Initialize(_workingCopyOfLayout, _owningForm);
			getCurrentLayoutEditor().NotifyLoaded();

			CheckShowHideSimpleMode();
			adjustEditorUI();
		}

		public void NotifyClosing(bool wantStore)
		{
			getCurrentLayoutEditor().NotifyClosing(wantStore);
		}

		public void NotifyLayoutChanged()
		{
			// Both editors get the new layout and are marked unmodified, so the hidden one is
			// current when switched to.
			_fullEditor.NotifyLayoutChanged(_workingCopyOfLayout);
			_simpleEditor.NotifyLayoutChanged(_workingCopyOfLayout);

			_fullEditor.MarkAsUnmodified();
			_simpleEditor.MarkAsUnmodified();
		}

		public void CheckShowHideSimpleMode()
		{
			_hasSimple = getHasSimpleMode();

			_buttonSimpleOrFull.SyncBeginInvoke((MethodInvoker)(() => _buttonSimpleOrFull.Visible = _hasSimple));

			// This only forces Simple to Full. When simple mode becomes available again, the mode
			// stays Full until the user clicks the button.
			if(!_hasSimple && _editorMode == EditorMode.Simple)
			{
				_editorMode = EditorMode.Full;
				coreSwitchToEditor();
			}
		}

		private bool getHasSimpleMode()
		{
			// Simple mode needs a configuration that enables it and has items with Configurable
			// visibility. A null layout or configuration gives false.
			bool ret = (_workingCopyOfLayout != null) && (_workingCopyOfLayout.Configuration != null) &&
				_workingCopyOfLayout.Configuration.HasSimpleMode &&
				_workingCopyOfLayout.Configuration.HasItemsWithVisibility(LayoutElementVisibility.Configurable);

			return ret;
		}

		public void Refresh()
		{
			getCurrentLayoutEditor().Refresh();
		}

		private void notifySimpleFullClick()
		{
			// The editor being left is told first, before the mode flips and the other editor is
			// initialized.
			getCurrentLayoutEditor().NotifyBeforeSwitchAwayFrom(true);

			switch(_editorMode)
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

		private void coreSwitchToEditor()
		{
			getCurrentLayoutEditor().Initialize(_workingCopyOfLayout, _owningForm);
			getCurrentLayoutEditor().NotifyAfterSwitchTo();

			adjustEditorUI();
		}

		private void adjustEditorUI()
		{
			switch(_editorMode)
			{
				case EditorMode.Full:
					((Control)_fullEditor).Dock = DockStyle.Fill;
					((Control)_fullEditor).Visible = true;

					((Control)_simpleEditor).Visible = false;

					_buttonSimpleOrFull.Text = Resources.LayoutDesignerMainForm_Simple;
					break;

				case EditorMode.Simple:
					((Control)_simpleEditor).Dock = DockStyle.Fill;
					((Control)_simpleEditor).Visible = true;

					((Control)_fullEditor).Visible = false;

					_buttonSimpleOrFull.Text = Resources.LayoutDesignerMainForm_Full;
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private ILayoutEditor getCurrentLayoutEditor()
		{
			switch(_editorMode)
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
