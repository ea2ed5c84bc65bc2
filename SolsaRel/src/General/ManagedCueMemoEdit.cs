/*
 * Shows the NullValuePrompt as real text in the memo while it is empty, painted in the prompt
 * colour, and hides that text from the Text getter. OnMaskBox_ValueChanging does most of the work.
 * When the old value was the prompt and the user types, it cuts the prompt off the new value and
 * restores the normal colour. When the value becomes empty, it writes the prompt back. Focus,
 * click, mouse, key handlers and a polling timer keep the caret at position 0 while the prompt
 * shows, and OnLeave removes the prompt text. _inside stops these handlers from reacting to
 * changes the control makes itself.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

#endregion

// Main.
namespace SolsaRel.General
{
	/// <summary>
	/// 	Represents a memo edit control that supports cue banners.
	/// </summary>
	/// <remarks>
	/// 	<para>DXperience v11.1 does not correctly support the NullValuePrompt property on the TextEdit control.
	/// 	This control subclasses the MemoEdit control and makes it compatible with the TextBox in naming and
	/// 	in behaviour.</para>
	/// 	<para>This handles all known bug-related situations, so that the NullValuePrompt is not included in the Text property.</para>
	/// </remarks>
	public class ManagedCueMemoEdit : MemoEdit
	{
		#region Fields

		/// <summary>
		/// Set around every Text or NewValue assignment made by the control, so that
		/// OnMaskBox_ValueChanging and OnGotFocus skip the changes they cause themselves.
		/// </summary>
		private bool _inside; // Ignore all events when this is true.
		/// <summary>
		/// Created only when the handle is created while the prompt is already showing, and
		/// disposed when the handle is destroyed.
		/// </summary>
		private Timer _timer;
		/// <summary>
		/// True while the prompt colour is applied by turnOn; the Text getter hides the prompt only
		/// while this is set.
		/// </summary>
		private bool _isOn;
		/// <summary>
		/// Selection captured in OnMaskBox_ValueChanging and restored once in OnEditValueChanged
		/// after the prompt has been cut off.
		/// </summary>
		private bool _wantChangeSelection;
		private int _newSelectionStart;
		private int _newSelectionLength;

		#endregion

		#region Properties

		/// <summary>
		/// Returns the prompt with a fixed run of spaces appended; a null or empty prompt is passed
		/// through unchanged, so every caller checks IsNullOrEmpty first.
		/// </summary>
		private string intelligentNullValuePrompt
		{
			get
			{
				string result = this.Properties.NullValuePrompt;
				if (!string.IsNullOrEmpty(result))
				{
					result = result + "           ";
				}
				return result;
			}
		}

		/// <summary>
		///     Gets/sets the text associated with this control.
		/// </summary>
		/// <remarks>
		/// 	This property is implemented so that it never returns the instance of 'CueText'.
		/// </remarks>
		public override string Text
		{
			get
			{
				// If this is the case, then Text property is considered 'NullValuePrompt' while the <c>ClearButton</c> 
				// isn't visible. This is how the built-in TextBox behaves.
				if ((_isOn) && (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (base.Text == this.intelligentNullValuePrompt)))
				{
					return string.Empty;
				}
				else
				{
					return base.Text;
				}
			}

			set { base.Text = value; }
		}

		#endregion


		#region Overridings

		protected override void OnHandleCreated(EventArgs e)
		{
			// Call the base class so that the HWND for the control really gets created.
			base.OnHandleCreated(e);

			// Getting here means that the HWND is available and that we can now safely call into
			// the win32 API functions (hurray!).
			if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (base.Text == this.intelligentNullValuePrompt))
			{
				// Polls every 50 ms and moves the caret back to 0 whenever a selection appears
				// over the prompt text.
				_timer = new Timer();
				_timer.Interval = 50;
				_timer.Tick += delegate(object sender, EventArgs args) { checkSelectionChanged(); };
				_timer.Start();
			}
		}

		private void checkSelectionChanged()
		{
			if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (base.Text == this.intelligentNullValuePrompt))
			{
				if ((base.SelectionStart != 0) || (base.SelectionLength != 0))
				{
					clearSelection();
				}
			}
		}

		private void clearSelection()
		{
			// Reset and then SelectionStart = 0 leave the caret in front of the prompt, which the
			// substring cut in OnMaskBox_ValueChanging depends on.
			this.Reset();
			base.SelectionStart = 0; // Move to start.
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (_timer != null)
			{
				_timer.Stop();
				_timer.Dispose();
			}

			base.OnHandleDestroyed(e); // default implemetation
		}

		/// <summary>
		/// 	Returns a <see cref="System.Drawing.Color"/> struct that represents the color used to paint 
		/// 	the null value prompt. 
		/// </summary>
		protected Color nullValuePromptForeColor
		{
			get
			{
				Type t = ViewInfo.GetType();
				// Reads a non-public property of the editor's ViewInfo through reflection; if the
				// property is not found, pi is null and the next line throws.
				PropertyInfo pi = t.GetProperty("NullValuePromptForeColor", BindingFlags.GetProperty | BindingFlags.NonPublic | BindingFlags.Instance);
				object value = pi.GetValue(ViewInfo, new object[0]);
				return (Color)value;
			}
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();

			// Try to ensure that the base class keeps
			// the selection at end.
			if(_wantChangeSelection)
			{
				_wantChangeSelection = false;
				// Puts back the selection captured before the value changed, so the caret stays
				// after the typed characters rather than where the base class leaves it.
				base.SelectionStart = _newSelectionStart;
				base.SelectionLength = _newSelectionLength;
			}
		}

		protected override void OnMaskBox_ValueChanging(object sender, ChangingEventArgs e)
		{
			// Always captured, even when nothing is cut, but it is applied only when
			// _wantChangeSelection is set below.
			_wantChangeSelection = false;
			_newSelectionStart = base.SelectionStart;
			_newSelectionLength = base.SelectionLength;

			if(!this._inside)
			{
				// Cur value + prompt
				if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (((string)e.OldValue == this.intelligentNullValuePrompt)) && (_isOn))
				{
					string newValue = (string)e.NewValue;
					int nNewLength = newValue.Length - this.intelligentNullValuePrompt.Length;
					// Edits that do not make the value longer than the prompt, such as deleting
					// inside it, are passed through unchanged.
					if (nNewLength > 0)
					{
						newValue = newValue.Substring(0, nNewLength);

						this._inside = true;
						e.NewValue = newValue;
						this._inside = false;

						_wantChangeSelection = true;
						this.turnOff();
					}
				}
				// No text yet - raise prompt
				else if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && string.IsNullOrEmpty((string)e.NewValue))
				{
					this._inside = true;
					this.turnOn();
					this.Text = this.intelligentNullValuePrompt;
					this.clearSelection();
					this._inside = false;
				}
			}

			base.OnMaskBox_ValueChanging(sender, e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// Navigation keys are swallowed while the prompt shows, so the caret cannot move into
			// the prompt text.
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
				e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
				e.KeyCode == Keys.End || e.KeyCode == Keys.Home)
			{
				if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (base.Text == this.intelligentNullValuePrompt))
				{
					e.SuppressKeyPress = e.Handled = true;
					this.clearSelection();
				}
			}
		}

		protected override void OnClick(EventArgs e)
		{
			// Only clear selection if clicking inside the text box.
			if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (base.Text == this.intelligentNullValuePrompt))
			{
				this.clearSelection();
				return;
			}
			else
			{
				base.OnClick(e);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (base.Text == this.intelligentNullValuePrompt))
			{
				this.clearSelection();
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			if (!this._inside && (!string.IsNullOrEmpty(this.intelligentNullValuePrompt)))
			{
				// An empty box or one already holding the prompt gets the prompt and colour again
				// on focus; clearSelection runs both before and after Text is set.
				if (string.IsNullOrEmpty(this.Text) || (this.Text == this.intelligentNullValuePrompt))
				{
					this._inside = true;
					this.turnOn();
					this.clearSelection();
					this.Text = this.intelligentNullValuePrompt;
					this.clearSelection();
					this._inside = false;
				}
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			// Clears the prompt text on leave so the control holds null; the colour is then always
			// reset, whether or not the prompt was showing.
			if (!string.IsNullOrEmpty(this.intelligentNullValuePrompt) && (base.Text == this.intelligentNullValuePrompt))
			{
				this._inside = true;
				this.Text = null;
				this._inside = false;
			}

			this.turnOff();
			base.OnLeave(e);
		}

		private void turnOn()
		{
			// Uses the editor's own prompt colour, read through reflection.
			this.Properties.Appearance.ForeColor = this.nullValuePromptForeColor;
			this.Properties.Appearance.Options.UseForeColor = true;
			this._isOn = true;
		}

		private void turnOff()
		{
			// Color.Empty together with UseForeColor = false returns the fore colour to the
			// appearance default.
			this.Properties.Appearance.ForeColor = Color.Empty;
			this.Properties.Appearance.Options.UseForeColor = false;
			this._isOn = false;
		}
		#endregion
	}
}
