/*
 * Shows a red or green dot that tells whether the trimmed text length of an attached editor falls
 * inside the range set by Type. Attach subscribes to the editor's EditValueChanged. Each change
 * restarts a timer, so counting waits until typing pauses. The tick then calls doFill, which
 * measures the text, writes the count into Text and lets applyIndication pick the image. Only the
 * most recently changed editor is remembered, so with several attached editors the count follows
 * whichever changed last.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.Pages.Counting {
	public class CountingLabelControl : PictureBox {
		#region Constants and Fields

		/// <summary>
		/// These two fields tell doFill which editor type to cast _sender to. Both are overwritten
		/// on every change.
		/// </summary>
		private bool _isComboBox;
		private object _sender;
		private Timer _timer1;
		private IContainer components;
		protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);
		#endregion

		#region Constructors and Destructors

		public CountingLabelControl() {
			InitializeComponent();
			BackColor = System.Drawing.Color.Transparent;
			SizeMode = PictureBoxSizeMode.CenterImage;
			if (!DesignModeHelper.IsDesignMode) {
				// The debounce interval follows the keyboard repeat delay, an index 0..3 for about 250 to 1000 ms.
				_timer1.Interval = (SystemInformation.KeyboardDelay + 1) * 250;
				TabStop = false;
			}
		}

		#endregion

		#region Enums

		public enum CountingType {
			Title,
			MetaDescription,
		}

		#endregion

		#region Public Properties

		public CountingType Type { get; set; }

		#endregion

		#region Public Methods and Operators

		public void Attach(TextEdit textEdit) {
			textEdit.EditValueChanged += textEdit_EditValueChanged;
			setImageNone();
		}

		public void Attach(ComboBoxEdit comboBoxEdit) {
			comboBoxEdit.EditValueChanged += comboBoxEdit_EditValueChanged;
			setImageNone();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Title is green for 30..60 characters and MetaDescription for 70..160, both ends
		/// included, so a 60-character title is green and a 61-character one red. Any other Type
		/// value returns without changing the image.
		/// </summary>
		private void applyIndication(int length) {
			int greenFrom;
			int greenUntil;
			switch (Type) {
				case CountingType.Title:
					greenFrom = 30;
					greenUntil = 60;
					break;
				case CountingType.MetaDescription:
					greenFrom = 70;
					greenUntil = 160;
					break;
				default:
					return;
			}
			if (length >= greenFrom && length <= greenUntil) {
				Image = ColorGradientImagesController.GetImageGreen();
			} else {
				Image = ColorGradientImagesController.GetImageRed();
			}
		}

		/// <summary>
		/// Shows the red image until the first count arrives.
		/// </summary>
		private void setImageNone() {
			Image = ColorGradientImagesController.GetImageRed();
		}

		/// <summary>
		/// Stopping before starting resets the countdown, so a burst of edits produces a single
		/// tick after the last one.
		/// </summary>
		private void textEdit_EditValueChanged(object sender, EventArgs e) {
			_timer1.Stop();
			_isComboBox = false;
			_sender = sender;
			_timer1.Start();
		}

		private void comboBoxEdit_EditValueChanged(object sender, EventArgs e) {
			_timer1.Stop();
			_isComboBox = true;
			_sender = sender;
			_timer1.Start();
		}

		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Designer generated code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			_timer1 = new Timer(components);
			SuspendLayout();
			//
			// timer1
			//
			_timer1.Tick += timer1_Tick;
			ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Stopping the timer here makes it fire once per burst. The IsDisposed check skips the
		/// work once the control is gone.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			if (!IsDisposed) {
				_timer1.Stop();
				doFill();
			}
		}

		private void doFill() {
			if (_isComboBox) {
				// Leading and trailing spaces are not counted, so "  abc " counts as 3.
				var text = ((ComboBoxEdit)_sender).Text.Trim();
				var length = text.Length;
				this.Text = length.ToString(CultureInfo.InvariantCulture);
				applyIndication(length);
			} else {
				var text = ((TextEdit)_sender).Text.Trim();
				var length = text.Length;
				this.Text = length.ToString(CultureInfo.InvariantCulture);
				applyIndication(length);
			}
		}
	}
}
