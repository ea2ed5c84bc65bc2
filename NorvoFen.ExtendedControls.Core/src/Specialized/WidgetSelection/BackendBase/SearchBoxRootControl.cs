/*
 * A fixed-height search strip that builds its own child controls on demand: a text editor with a
 * clear button and a hidden loading picture box to its left. Typing is debounced: each text change
 * restarts a timer set to the system mouse hover time, and when it fires the clear button is shown
 * for non-blank text, FilterChanged is raised and focus returns to the editor. Return, Up and Down
 * pressed in the editor are raised through the Keyboard event instead. The children are created on
 * paint, enter, SelectAndFocus or a SearchText read, and are found again by type on each use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;

internal class SearchBoxRootControl : Control
{
	public SearchBoxRootControl()
	{
		// The debounce timer is created only outside design mode, and the editor handlers from
		// ensureControls stop and start it.
		if (!DesignModeHelper.IsDesignMode)
		{
			Enabled = true;
			Visible = true;
			_keyDownTimer = new Timer
			{
				Interval = SystemInformation.MouseHoverTime
			};
			_keyDownTimer.Tick += keyDownTimer_Tick;
		}
	}

	private void keyDownTimer_Tick(object sender, EventArgs e)
	{
		_keyDownTimer.Stop();
		var textBox = getSearchTextBox();
		// Buttons[0] is the clear button configured in ensureControls.
		textBox.Properties.Buttons[0].Visible = !string.IsNullOrWhiteSpace(textBox.Text);
		NotifyFilterChanged();

		Focus();
		Select();
		textBox.Focus();
		textBox.Select();
	}

	private void NotifyKeyboard(KeyboardEventArgs e)
	{
		Keyboard?.Invoke(this, e);
	}

	private void NotifyFilterChanged()
	{
		FilterChanged?.Invoke(this, EventArgs.Empty);
	}

	public event EventHandler NeedUpdateUI;

	private void NotifyNeedUpdateUI()
	{
		NeedUpdateUI?.Invoke(this, EventArgs.Empty);
	}

	public event EventHandler FilterChanged;
	public event EventHandler<KeyboardEventArgs> Keyboard;

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new int Height
	{
		get => 94;
		set => base.Height = 94;
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public override Size MinimumSize
	{
		// Together with MaximumSize this lets the width range from 10 to 16384 while the height
		// stays at 94.
		get => new(10, 94);
		set => base.MinimumSize = new Size(10, 94);
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public override Size MaximumSize
	{
		get => new(16384, 94);
		set => base.MaximumSize = new Size(16384, 94);
	}

	protected override void WndProc(ref Message m)
	{
		const int WMSetfocus = 0x0007;

		// WM_SETFOCUS is answered with Select and a zero result rather than default processing.
		if (m.Msg == WMSetfocus)
		{
			Select();

			m.Result = IntPtr.Zero;
		}
		else
		{
			base.WndProc(ref m);
		}
	}

	private bool _insideOnEnter;

	protected override void OnEnter(EventArgs e)
	{
		base.OnEnter(e);

		// Focusing the editor can lead back into OnEnter, and the flag stops that nested call from
		// repeating the work.
		if (_insideOnEnter)
		{
			return;
		}

		_insideOnEnter = true;

		ensureControls();
		Control tx = getSearchTextBox();
		tx.Select();
		tx.Focus();

		_insideOnEnter = false;
	}

	public void SelectAndFocus()
	{
		ensureControls();
		Control tx = getSearchTextBox();
		tx.Select();
		tx.Focus();
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Every command key is also raised as KeyDown on this control before normal command
		// processing.
		OnKeyDown(new KeyEventArgs(keyData));
		return base.ProcessCmdKey(ref msg, keyData);
	}

	protected override void OnPaintBackground(PaintEventArgs args)
	{
		base.OnPaintBackground(args);
		args.Graphics.FillRectangle(
			ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin
				.WidgetSelectionAppearanceInfos.CanvasBackgroundColor), args.ClipRectangle);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		ensureControls();

		base.OnPaint(e);
	}

	private void ensureControls()
	{
		if (getSearchTextBox() == null)
		{
			// The field takes half the width, capped at 150, and sits 32 px from the right edge:
			// width 400 gives 150 and Left 218, while width 200 gives 100 and Left 68.
			int fieldWidth = Math.Min(150, Width / 2);

			var cb = new MyButtonEdit {
				TabIndex = 0,
				Anchor = AnchorStyles.Right | AnchorStyles.Top,
				Left = Width - fieldWidth - 32,
				Top = 32,
				Width = fieldWidth,
				CueText = "Suchen"
			};

			MyButtonEdit control = cb;

			control.Properties.Buttons[0].Kind = ButtonPredefines.Delete;
			control.Properties.Buttons[0].Visible = false;
			// The clear button cancels any pending debounce, empties the text and raises
			// FilterChanged at once.
			control.ButtonClick += delegate
			{
				_keyDownTimer.Stop();
				control.Text = string.Empty;
				NotifyFilterChanged();
				control.Focus();
				control.Select();
			};
			control.TextChanged += delegate
			{
				// Stopping and then starting restarts the countdown, so Tick fires only after a
				// pause in typing longer than the interval.
				_keyDownTimer.Stop();
				_keyDownTimer.Enabled = true;
				_keyDownTimer.Start();
			};
			control.KeyDown += delegate(object _, KeyEventArgs args)
			{
				switch (args.KeyCode)
				{
					case Keys.Return:
					case Keys.Up:
					case Keys.Down:
						// These keys are passed on with their modifier state and marked handled,
						// so the editor does not act on them itself.
						NotifyKeyboard(new KeyboardEventArgs(args.KeyCode, args.Control, args.Shift, args.Alt));
						args.Handled = true;
						break;
				}
			};
			Controls.Add(control);
		}

		if (getSpinner() == null)
		{
			MyButtonEdit txt = getSearchTextBox();
			// The spinner sits 8 px left of the editor, is centred vertically on it and starts
			// hidden.
			var bmp = new MyLoadingLightSmallPictureBox {
				TabIndex = 1,
				Anchor = AnchorStyles.Right | AnchorStyles.Top,
				Left = txt.Left - MyLoadingLightSmallPictureBox.FixedWidth - 8,
				Top = txt.Top + (txt.Height - MyLoadingLightSmallPictureBox.FixedHeight) / 2,
				Visible = false
			};

			Controls.Add(bmp);
		}
	}

	private readonly Timer _keyDownTimer;

	private MyLoadingLightSmallPictureBox getSpinner()
	{
		return (MyLoadingLightSmallPictureBox)Controls.Cast<Control>().FirstOrDefault(c =>
			c is MyLoadingLightSmallPictureBox);
	}

	private MyButtonEdit getSearchTextBox()
	{
		// Returns the first child of this type, or null before ensureControls has added one.
		return (MyButtonEdit)Controls.Cast<Control>().FirstOrDefault(c => c is MyButtonEdit);
	}

	public string SearchText
	{
		get
		{
			ensureControls();
			return getSearchTextBox().Text.Trim();
		}
	}
}
